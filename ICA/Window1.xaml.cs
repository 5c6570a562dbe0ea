using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Win32;

namespace ICA
{
    public partial class Window1 : Window
    {
        //.......Explanation....................
        //Bingo Card - One Player and computer 
        //Numbers between 2-12 are called by rolling two dice.
        //.....................................
        private RollaBingoGame game;
        private string saved;
        private bool playerPredict;
        private bool comPredict;
        private string displayNum = null;
        private string musicmedia = @"..\..\Bingo!.mp3";
        private bool mute = false;

        //Here we contructor, set the buttons to their correct datasource, and calculate the predicted winner at the start of the game.
        public Window1()
        {
            InitializeComponent();
            game = new RollaBingoGame();
            setButtons();
            mutebutton.Background = Brushes.Green;
            //Hide the predicted winner labels at the start.
            comcalcwinlabel.Visibility = Visibility.Hidden;
            drawcalclabel.Visibility = Visibility.Hidden;
            playercalcwinlabel.Visibility = Visibility.Hidden;
            comPredict = true;
            playerPredict = true;
            calcPredict();
        }


        //Here we are defining button content as the "current" number separated by index, from the array and assigning it to the button
        private void setButtons()
        {
            
            //Counter for array
            int i = 0;

            //Loops through the buttons of each card and sets their content from the card numbers

            foreach (Object c in computercard.Children)
            {
                if (c.GetType() == typeof(Button))
                {
                    Button userbtn = (Button)c;
                    // Assumes the grid holds exactly six Buttons in card order; a seventh Button
                    // would index past the six numbers, and reordering the XAML moves numbers to
                    // other cells.
                    userbtn.Content = game.ComCard.NumberCell.BingonumArray[i].Value;
                    i++;
                }
            }
            // Reset the index so the player card also starts from its first number.
            i = 0;
            foreach (Object c in playercard.Children)
            {
                if (c.GetType() == typeof(Button))
                {
                    Button userbtn = (Button)c;
                    userbtn.Content = game.PlayerCard.NumberCell.BingonumArray[i].Value;
                    i++;
                }
            }
        }

        //Calls the next number by rolling the double dice.
        private void callnumber_Click(object sender, RoutedEventArgs e)
        {
            
            //During the display phase, removing predict buttons in preparation.
            comwinbutton.Visibility = Visibility.Hidden;
            playerwinbutton.Visibility = Visibility.Hidden;
            game.callNumber();
            currentdrawlabel.Content = game.NumCall.RollVal;
            //Here is where the number is displayed at the bottom.
            // displayNum starts as null, and concatenating null gives an empty string, so the list
            // begins with a space, e.g. " 7 4 11".
            displayNum = displayNum + " " + game.NumCall.RollVal;
            numberscalledlabel.Content = displayNum;
            //COMPUTER CARD
            calledCheck(comcardone);
            calledCheck(comcardtwo);
            calledCheck(comcardthree);
            calledCheck(comcardfour);
            calledCheck(comcardfive);
            calledCheck(comcardsix);

            //Checking for win
            if (game.checkforcomWin())
            {
                //Let this run unless mute is specified
                if (!mute)
                {
                    sound.Source = new Uri(musicmedia, UriKind.Relative);
                    sound.Play();
                }
                //Set a dialog box to tell player the computer has won
                MessageBox.Show("The computer has won!", "The computer has won the game!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                //if you can win and have won
                //Then check if a prediction is scheduled, and check if your prediction checked out
                if (game.Prediction)
                {
                    if (game.ComCard.ToWin)
                    {
                        MessageBox.Show("You Predicted that the Computer would win correctly!", "Correct Prediction!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    else if(game.PlayerCard.ToWin)
                    {
                        MessageBox.Show("You incorrectly predicted that you would win!", "Incorrect Prediction!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
                replayGame();
            }
        }

        void button_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            
            //Once a value has been clicked, an X mark will appear in place of the number.
            //Thus if someone is trying to cheat on their card, they can't click on the previously checked number.
            if (btn.Content != "X")
            {
                // Unboxing cast; it only works because setButtons stores ints, so storing a string
                // number here would throw.
                int i = (int)btn.Content;
                //calls the number, and performs a check with game
                if (game.playernumberCall(i))
                {
                    btn.Content = "X";
                    // The button is marked only after the game confirms the call; checkNumber
                    // records the mark used by the player win check.
                    game.checkNumber(i);
                }
                else
                {
                    //The number has not been called yet.
                    MessageBox.Show("Number " + i + " has not been called yet!", "Number not been called yet!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            //Check if the player has won.
            if (game.checkforplayerWin())
            {

                if (!mute)
                {
                    //Once the player has won, the music will play like a slot machine.
                    sound.Source = new Uri(musicmedia, UriKind.Relative);
                    sound.Play();
                }
                MessageBox.Show("Congratulations! You have won the Game!", "You have won the game!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                if (game.Prediction)
                {
                    if (game.ComCard.ToWin)
                    {
                        MessageBox.Show("You Incorrectly predicted that the computer would win!", "Incorrect Prediction!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    else if (game.PlayerCard.ToWin)
                    {
                        MessageBox.Show("You Correctly predicted that you would win!", "Correct Prediction!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
                replayGame();
            }
        }

        //Marks a card button with an X once its number has been called.
        //None of the buttons already set to an X are checked again.
        private void calledCheck(Button btn)
        {

            // Shared by both cards on load and in auto-play, and it tests comnumberCall, so
            // marking depends only on what has been called.
            if(btn.Content != "X")
            {
                int i = (int)btn.Content;
                if(game.comnumberCall(i))
                {
                    btn.Content = "X";
                }
            }
        }

        ///Resets the game after a single instance of the game has been completed 
        private void replayGame()
        {
            //Play again?
            if (MessageBox.Show("Want to Play Again?", "Game Over", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // The game is reset before the UI so setButtons reads the fresh cards.
                game.reset();
                resetUI();
            }
            //else wants to leave
            else Application.Current.Shutdown();
        }

        ///This resets the appearance of the game for future iterations.
        //Simple reset method, gets all the defaults ready for the next game iteration, adjusts the card based on preferences, 
        // as in this code if you don't want to be able to predict, you don't see the buttons to do so. Same goes for the computer.
        private void resetUI()
        {
            // Cleared so the called-numbers list does not carry over into the next game.
            displayNum = null;
            setButtons();
            currentdrawlabel.Content = null;
            numberscalledlabel.Content = displayNum;
            playbingocardlabel.Background = Brushes.White;
            combingocardlabel.Background = Brushes.White;
            computercard.Background = Brushes.White;
            playercard.Background = Brushes.White;
            comcalcwinlabel.Visibility = Visibility.Hidden;
            drawcalclabel.Visibility = Visibility.Hidden;
            playercalcwinlabel.Visibility = Visibility.Hidden;
            // The prediction buttons are hidden on each call, so they return only here, and only
            // when predicting is enabled.
            if (playerPredict)
            {
                comwinbutton.Visibility = Visibility.Visible;
                playerwinbutton.Visibility = Visibility.Visible;
            }
            if (comPredict)
            {
                calcPredict();
            }
        }

        //Starts Window2, which allows for a custom entry based on 6 slider values.
        //Setting the slider values for their correct index
        private void custom_Click(object sender, RoutedEventArgs e)
        {
            bool readytogo = true;
            // Ask only if dice have already been rolled; a fresh game is replaced without a
            // prompt.
            if (game.NumCall.RollCount > 0)
            {
                if (MessageBox.Show("Selecting custom numbers will re-start the game and you will lose your progess. Are you Sure?", "Start a new Game with custom numbers", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    readytogo = false;
                }
            }
            if (readytogo)
            {
                Window2 customwindow = new Window2();
                customwindow.Title = "Custom Bingo Card";
                customwindow.Owner = this;

                if (customwindow.ShowDialog() == true)
                {
                    // Reset comes first because it may regenerate the cards, which would overwrite
                    // the slider values written next.
                    game.reset();
                    // Slider values are doubles, and the cast drops any fraction, e.g. 7.9 becomes
                    // 7.
                    game.PlayerCard.NumberCell.BingonumArray[0].Value = (int)customwindow.sliderone.Value;
                    game.PlayerCard.NumberCell.BingonumArray[1].Value = (int)customwindow.slidertwo.Value;
                    game.PlayerCard.NumberCell.BingonumArray[2].Value = (int)customwindow.sliderthree.Value;
                    game.PlayerCard.NumberCell.BingonumArray[3].Value = (int)customwindow.sliderfour.Value;
                    game.PlayerCard.NumberCell.BingonumArray[4].Value = (int)customwindow.sliderfive.Value;
                    game.PlayerCard.NumberCell.BingonumArray[5].Value = (int)customwindow.slidersix.Value;
                    resetUI();
                }
            }
        }

        public void options_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Changing the options will start a new game. Are you Sure?", "Change Options", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                Window3 optionswindow = new Window3();
                optionswindow.Title = "RollaBingo Options";
                optionswindow.Owner = this;

                if (optionswindow.ShowDialog() == true)
                {
                    
                    // A checked option turns the feature off, so IsChecked true means false here.
                    if (optionswindow.playerpredictoption.IsChecked == true)
                    {
                        playerPredict = false;
                        comwinbutton.Visibility = Visibility.Hidden;
                        playerwinbutton.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        playerPredict = true;
                        comwinbutton.Visibility = Visibility.Visible;
                        playerwinbutton.Visibility = Visibility.Visible;
                    }
                    if (optionswindow.compredictoption.IsChecked == true)
                    {
                        comPredict = false;
                        comcalcwinlabel.Visibility = Visibility.Hidden;
                        drawcalclabel.Visibility = Visibility.Hidden;
                        playercalcwinlabel.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        comPredict = true;
                        // The prediction is drawn for the old cards, then reset and resetUI below
                        // draw it again for the new game.
                        calcPredict();
                    }
                    game.reset();
                    resetUI();
                }
            }
            
        }

        private void generated_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Starting a New Game will lose the progress of the current game. Are you Sure?", "Start a new Game", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                game.reset();
                resetUI();
            }
        }
        /////<summary>
        ///For File IO Operations
        /// </summary>
        /// 

        //Saving the file, calling the saveas filer if the file has not been saved yet.
        private void save_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no file chosen yet, Save acts as Save As; afterwards it writes to the last
                // path used.
                if (saved == null)
                    saveas_Click(sender, e);
                else
                    game.save(saved);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        //Save as method, this opens up a file explorer in which you are able to save the file.
        private void saveas_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveFileDialog sf = new SaveFileDialog();
                sf.DefaultExt = "bingo";
                sf.Filter = "Bingo files *.bingo|*.bingo";
                sf.InitialDirectory = @"c:\";
                if (sf.ShowDialog() == true)
                {
                    game.save(sf.FileName);
                    // The path is stored only after a successful save, so a failed write leaves
                    // Save still asking for a file.
                    saved = sf.FileName;
                }
                else
                    return;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        //Here the load method is coded, utilizing an open file dialog
        private void load_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                OpenFileDialog of = new OpenFileDialog();
                of.DefaultExt = "bingo";
                of.Filter = "Bingo files *.bingo|*.bingo";
                of.InitialDirectory = @"c:\";
                if (of.ShowDialog() == true)
                {
                    // The loaded game replaces the whole object, so everything displayed has to be
                    // rebuilt from it below.
                    game = RollaBingoGame.load(of.FileName);
                    saved = of.FileName;
                    // resetUI clears displayNum, so the saved roll list must be rebuilt after it,
                    // not before.
                    resetUI();
                    //Loop for the number display increment for each roll.
                    for (int i = 0; i < game.NumCall.RollCount; i++)
                    {
                        displayNum = displayNum + " " + game.NumCall.RollArray[i];
                    }
                    //Restore the current draw, called numbers and checked card buttons.
                    currentdrawlabel.Content = game.NumCall.RollVal;
                    numberscalledlabel.Content = displayNum;
                    calledCheck(comcardone);
                    calledCheck(comcardtwo);
                    calledCheck(comcardthree);
                    calledCheck(comcardfour);
                    calledCheck(comcardfive);
                    calledCheck(comcardsix);
                    calledCheck(playercardone);
                    calledCheck(playercardtwo);
                    calledCheck(playercardthree);
                    calledCheck(playercardfour);
                    calledCheck(playercardfive);
                    calledCheck(playercardsix);

                    //Here is necessary for setting the backgrounds of the who can win label, to match according to the saved file's win configuration.
                    if (game.PlayerCard.ToWin)
                    {
                        combingocardlabel.Background = Brushes.Red;
                        playbingocardlabel.Background = Brushes.Green;
                    }
                    else if (game.ComCard.ToWin)
                    {
                        combingocardlabel.Background = Brushes.Green;
                        playbingocardlabel.Background = Brushes.Red;
                    }
                }
                else
                    return;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        //Starts a new game with a player card generated by the high probability method.
        private void highprob_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Starting a New Game will lose the progress of the current game. Are you Sure?", "Start a new Game", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                game.reset();
                game.PlayerCard.highProbGen();
                resetUI();
            }
        }

        //Same as above, except that the player card is generated by the low probability method.
        private void lowprob_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Starting a New Game will lose the progress of the current game. Are you Sure?", "Start a new Game", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                game.reset();
                game.PlayerCard.lowProbGen();
                resetUI();
            }
        }

        //When the Mute button is called, flip the mute check.
        private void mutebutton_Click(object sender, RoutedEventArgs e)
        {
            if(!mute)
            {
                mute = true;
                mutebutton.Background = Brushes.Red;
            }
            else
            {
                mute = false;
                mutebutton.Background = Brushes.Green;
            }
        }

        //The location of the the Predict game win feature being called, the win button click.
        private void winbutton_Click(object sender, RoutedEventArgs e)
        {
            // Both prediction buttons share this handler, and the sender decides which card is
            // chosen.
            if (sender == comwinbutton)
            {
                // The string passed must be exactly what game.predict compares against.
                game.predict("comwinbutton");
                combingocardlabel.Background = Brushes.Green;
                playbingocardlabel.Background = Brushes.Red;
            }
            else
            {
                game.predict("playerwinbutton");
                playbingocardlabel.Background = Brushes.Green;
                combingocardlabel.Background = Brushes.Red;

            }
        }

        //Plays the game automatically 1000 times, then shows how often each card won, how many draws happened,
        //and how often each number was called.
        private void autoplay_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Starting an Automatic play run will lose the progress of the current game. Are you Sure?", "Start a new Game", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                //Some counters for both, the com, and player and game result states.
                int com = 0;
                int player = 0;
                int draw = 0;
                //Statistical number of what numbers being called.
                int[] numberStatistics = new int[13];
                //This gives up to 1000 iterations for statistical input, and number count.
                for (int x = 0; x < 1000; x++)
                {
                    game.reset();
                    // Auto-play marks the on-screen buttons, so each run needs the UI reset to get
                    // fresh numbers on them.
                    resetUI();
                    //This while loop is keeping cycling, therefore "auto-playing" with no instance or witness.
                    //Once the game has won, there is no reason to finish this very iteration.
                    while (!game.autocheckforplayerWin() && !game.checkforcomWin())
                    {
                        game.callNumber();
                        //Increments the number, for tallying statistics when displayed.
                        numberStatistics[game.NumCall.RollVal]++;
                        calledCheck(comcardone);
                        calledCheck(comcardtwo);
                        calledCheck(comcardthree);
                        calledCheck(comcardfour);
                        calledCheck(comcardfive);
                        calledCheck(comcardsix);
                        calledCheck(playercardone);
                        calledCheck(playercardtwo);
                        calledCheck(playercardthree);
                        calledCheck(playercardfour);
                        calledCheck(playercardfive);
                        calledCheck(playercardsix);

                        // A draw is tested first, because otherwise a shared finishing number
                        // would be counted as a computer win alone.
                        if (game.checkforcomWin() && game.autocheckforplayerWin())
                        {
                            draw++;
                        }
                        else if (game.checkforcomWin())
                        {
                            com++;
                        }
                        else if (game.autocheckforplayerWin())
                        {
                            player++;
                        }
                    }
                }
                // Leaves a fresh game on screen after the run instead of the last auto-played one.
                game.reset();
                resetUI();

                MessageBox.Show("The Computer's card won: " + com + " times\r\nThe Player's card won: " + player + " times\r\nThe game was drawn " + draw + " times. (A draw Scenario is when both players are awaiting the same number.)", "Auto played 1000 times.", MessageBoxButton.OK, MessageBoxImage.Information);
                MessageBox.Show(  "Number Call Statistics:"
                                + "\r\n2: " + numberStatistics[2]
                                + "\r\n3: " + numberStatistics[3]
                                + "\r\n4: " + numberStatistics[4]
                                + "\r\n5: " + numberStatistics[5]
                                + "\r\n6: " + numberStatistics[6]
                                + "\r\n7: " + numberStatistics[7]
                                + "\r\n8: " + numberStatistics[8]
                                + "\r\n9: " + numberStatistics[9]
                                + "\r\n10: " + numberStatistics[10]
                                + "\r\n11: " + numberStatistics[11]
                                + "\r\n12: " + numberStatistics[12]
                                , "Number's Called Statistics", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        //Shows the calculated predicted winner of the game.
        public void calcPredict()
        {
            String predictedwinner = game.calculateWinner();
            // The result is matched against the exact strings "comCard", "playCard" and "draw";
            // any other value shows nothing.
            if (predictedwinner.Equals("comCard"))
            {
                comcalcwinlabel.Visibility = Visibility.Visible;
                computercard.Background = Brushes.GreenYellow;
            }
            else if (predictedwinner.Equals("playCard"))
            {
                playercalcwinlabel.Visibility = Visibility.Visible;
                playercard.Background = Brushes.GreenYellow;
            }
            else if (predictedwinner.Equals("draw"))
            {
                drawcalclabel.Visibility = Visibility.Visible;
            }
        }
    }
}
