using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

namespace ICA
{
    /// <summary>
    /// One game: the player's and the computer's cards, the dice that call the numbers and the
    /// player's prediction. Serializable so the whole game can be saved and opened again.
    /// </summary>
    [Serializable()]
    public class RollaBingoGame
    {
        private BingoCard playerCard;
        private BingoCard comCard;
        private DoubleDice numCall = DoubleDice.getInstance();
        private bool prediction;

        public BingoCard PlayerCard
        {
            get { return playerCard; }
        }

        public BingoCard ComCard
        {
            get { return comCard; }
        }

        public DoubleDice NumCall
        {
            get { return numCall; }
        }

        public bool Prediction
        {
            get { return prediction; }
        }

        public RollaBingoGame()
        {
            reset();
        }

        //A new game: no numbers called, two new cards and no prediction.
        public void reset()
        {
            numCall.reset();
            playerCard = new BingoCard();
            playerCard.generate();
            comCard = new BingoCard();
            comCard.generate();
            prediction = false;
        }

        //Rolls the next total and marks it as called wherever it stands on either card.
        public void callNumber()
        {
            int total = numCall.roll();
            foreach (BingoNumber n in playerCard.NumberCell.BingonumArray.Concat(comCard.NumberCell.BingonumArray))
            {
                if (n.Value == total)
                    n.Called = true;
            }
        }

        //True when the player's card holds x and x has been called.
        public bool playernumberCall(int x)
        {
            return playerCard.NumberCell.BingonumArray.Any(n => n.Value == x && n.Called);
        }

        //True when the computer's card holds x and x has been called.
        public bool comnumberCall(int x)
        {
            return comCard.NumberCell.BingonumArray.Any(n => n.Value == x && n.Called);
        }

        //The player marks x on their card.
        public void checkNumber(int x)
        {
            foreach (BingoNumber n in playerCard.NumberCell.BingonumArray)
            {
                if (n.Value == x)
                    n.Check = true;
            }
        }

        //The player wins with a full line of marked numbers.
        public bool checkforplayerWin()
        {
            return fullLine(playerCard, n => n.Check);
        }

        //For auto play: the player's card wins with a full line of called numbers.
        public bool autocheckforplayerWin()
        {
            return fullLine(playerCard, n => n.Called);
        }

        //The computer wins with a full line of called numbers.
        public bool checkforcomWin()
        {
            return fullLine(comCard, n => n.Called);
        }

        //Cells 0 to 2, or cells 3 to 5, all marked.
        private static bool fullLine(BingoCard card, Func<BingoNumber, bool> marked)
        {
            BingoNumber[] cells = card.NumberCell.BingonumArray;
            return cells.Take(3).All(marked) || cells.Skip(3).All(marked);
        }

        //Records which card the player says will win, from the name of the button pressed.
        public void predict(string s)
        {
            if (s == "comwinbutton")
            {
                comCard.ToWin = true;
                playerCard.ToWin = false;
            }
            else if (s == "playerwinbutton")
            {
                playerCard.ToWin = true;
                comCard.ToWin = false;
            }
            prediction = true;
        }

        //"comCard", "playCard" or "draw": the card whose totals two dice roll more often.
        public string calculateWinner()
        {
            int player = likelihood(playerCard);
            int com = likelihood(comCard);
            if (com > player)
                return "comCard";
            if (player > com)
                return "playCard";
            return "draw";
        }

        //Two dice make a total n in 6 - |7 - n| of their 36 ways; summed over the card.
        private static int likelihood(BingoCard card)
        {
            return card.NumberCell.BingonumArray.Sum(n => 6 - Math.Abs(7 - n.Value));
        }

        public void save(string path)
        {
            using (FileStream stream = File.Create(path))
            {
                new BinaryFormatter().Serialize(stream, this);
            }
        }

        public static RollaBingoGame load(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                RollaBingoGame game = (RollaBingoGame)new BinaryFormatter().Deserialize(stream);
                //The dice's Random is not saved, so the loaded dice get a new one to roll with.
                game.NumCall.Dice = new Random();
                return game;
            }
        }
    }
}
