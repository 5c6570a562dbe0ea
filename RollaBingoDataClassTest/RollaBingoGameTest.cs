/*
 * Tests the game object, which holds a player card, a computer card and the roller that calls
 * totals, by driving its public calls and checking the state they leave. Each test builds a new
 * game, then either calls numbers until a wanted total comes up or sets card values and marks
 * directly to force a case, and then asks for win checks, a winner, a prediction or a save and
 * load. Two kinds of mark are in play: Called, which callNumber sets on a card number whose value
 * is rolled, and Check, which checkNumber sets for the player. The win tests treat indices 0 to 2
 * and 3 to 5 as the two lines of a card.
 */
namespace RollaBingoDataClassTest
{
    using System.Linq;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using ICA;
    
    /// <summary>
    ///This is a test class for RollaBingoGameTest and is intended
    ///to contain all RollaBingoGameTest Unit Tests
    ///</summary>
    [TestClass()]
    public class RollaBingoGameTest
    {

        /// <summary>
        ///A test for callNumber
        ///</summary>
        [TestMethod()]
        public void callNumberTest()
        {
            RollaBingoGame target = new RollaBingoGame(); 
            // Index 5 is forced to 7 so the loop below has a known target; 7 is a total two dice
            // can always make.
            target.PlayerCard.NumberCell.BingonumArray[5].Value = 7;
            // The loop compares the latest roll, so one call comes first. If no total repeats, as
            // callNumbernoduplicateTest expects, 7 turns up within eleven calls.
            target.callNumber();

            while (target.NumCall.RollVal != target.PlayerCard.NumberCell.BingonumArray[5].Value)
            {
                target.callNumber();
            }

            bool expected = true; 
            bool actual; 
            // The call that rolled 7 must have set Called on the matching player number.
            actual = target.PlayerCard.NumberCell.BingonumArray[5].Called;
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for callNumber: no total is called twice in a game
        ///</summary>
        [TestMethod(), Timeout(10000)]
        public void callNumbernoduplicateTest()
        {
            RollaBingoGame target = new RollaBingoGame();

            // Eleven calls must give each total from 2 to 12 once, after which the computer's
            // card is full.
            for (int i = 0; i < 11; i++)
            {
                // There are eleven totals from 2 to 12, so eleven calls use up every one.
                target.callNumber();
            }

            // Enumerable.Range(2, 11) yields 2 through 12. Sorting the first eleven rolls and
            // matching that list means each total came up exactly once, with none skipped or
            // repeated.
            CollectionAssert.AreEqual(Enumerable.Range(2, 11).ToArray(), target.NumCall.RollArray.Take(11).OrderBy(n => n).ToArray());
            // With every total called, every number on the computer's card is Called, so one of
            // its lines must be complete.
            Assert.IsTrue(target.checkforcomWin());
            // No total is left to call until the game is reset.
            Assert.ThrowsException<System.InvalidOperationException>(() => target.callNumber());
        }

        /// <summary>
        ///A test for reset
        ///</summary>
        [TestMethod()]
        public void resetTest()
        {
            bool expected = true;
            bool actual;

            RollaBingoGame target = new RollaBingoGame();

            target.PlayerCard.NumberCell.BingonumArray[5].Value = 7;
            // Same setup as callNumberTest, so that before the reset there is a nonzero roll count
            // and a Called mark to clear.
            target.callNumber();
         
            
            while (target.NumCall.RollVal != target.PlayerCard.NumberCell.BingonumArray[5].Value)
            {
                target.callNumber();
            } 
            // reset must clear both the roller's count and the card marks, as the two checks below
            // require.
            target.reset();

            int a = target.NumCall.RollCount;
            bool b = target.PlayerCard.NumberCell.BingonumArray[5].Called;
       

            // Passes only when both were undone: the count is back to 0 and index 5 is no longer
            // Called.
            if(a == 0 && b == false)
            {
               actual = true;   
            }
            else
            {
                actual = false;
            }

            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for playernumberCall
        ///</summary>
        [TestMethod()]
        public void playernumberCallTest()
        {
            RollaBingoGame target = new RollaBingoGame(); 
    
            // 1 is below the smallest two-dice total, so it can be neither on a card nor called.
            int a = 7; //valid number
            int b = 1; //invalid number

            bool expected = true; 
            bool actual;

            // 7 is placed on the card so the valid claim matches a number that is there.
            target.PlayerCard.NumberCell.BingonumArray[0].Value = 7;

            for (int i = 0; i < target.PlayerCard.NumberCell.BingonumArray.Length; i++)//modifies all numbers on the card as called 
            {
                // Every number is marked Called, so the only difference between the two claims
                // below is whether the value is on the card.
                target.PlayerCard.NumberCell.BingonumArray[i].Called = true; 
            }

            bool actual1 = target.playernumberCall(a);
            bool actual2 = target.playernumberCall(b);
               
            // Passes only when the claim of 7 is accepted and the claim of 1 is refused.
            if(actual1 == false || actual2 != false)
            {
               actual = false;
            }
            else
            {
                actual = true;
            }

            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for comnumberCall
        ///</summary>
        [TestMethod()]
        public void comnumberCallTest()
        {
            RollaBingoGame target = new RollaBingoGame();

            int a = 7; //valid number
            int b = 1; //invalid number

            bool expected = true;
            bool actual;

            // Same setup as the player test, on the computer's card.
            target.ComCard.NumberCell.BingonumArray[0].Value = 7;

            for (int i = 0; i < target.ComCard.NumberCell.BingonumArray.Length; i++)//modifies all numbers on the card as called 
            {
                // As above, every number is Called so only the value decides the result.
                target.ComCard.NumberCell.BingonumArray[i].Called = true;
            }

            bool actual1 = target.comnumberCall(a);
            bool actual2 = target.comnumberCall(b);

            if (actual1 == false || actual2 != false)
            {
                actual = false;
            }
            else
            {
                actual = true;
            }

            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for checkNumber
        ///</summary>
        [TestMethod()]
        public void checkNumberTest()
        {
            RollaBingoGame target = new RollaBingoGame();

            int a = 7;  
            
            target.PlayerCard.NumberCell.BingonumArray[0].Value = 7;
            // checkNumber must set Check on the player number whose value matches the total given.
            target.checkNumber(a);
            bool expected = true;
            bool actual;

            actual = target.PlayerCard.NumberCell.BingonumArray[0].Check;
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for checkforplayerWin
        ///</summary>
        [TestMethod()]
        public void checkforplayerWinTest()
        {
            RollaBingoGame target = new RollaBingoGame(); 

            bool expected = true; 
            bool actual;

            // A new game has no Check marks, so no line is complete and this must be false.
            bool h1 = target.checkforplayerWin();

            // Indices 3 to 5 make one line.
            target.PlayerCard.NumberCell.BingonumArray[3].Check = true;
            target.PlayerCard.NumberCell.BingonumArray[4].Check = true;
            target.PlayerCard.NumberCell.BingonumArray[5].Check = true;

            bool h2 = target.checkforplayerWin();

            // These are cleared so the next check sees only the other line.
            target.PlayerCard.NumberCell.BingonumArray[3].Check = false;
            target.PlayerCard.NumberCell.BingonumArray[4].Check = false;
            target.PlayerCard.NumberCell.BingonumArray[5].Check = false;

            // Indices 0 to 2 make the other line.
            target.PlayerCard.NumberCell.BingonumArray[0].Check = true;
            target.PlayerCard.NumberCell.BingonumArray[1].Check = true;
            target.PlayerCard.NumberCell.BingonumArray[2].Check = true;

            bool h3 = target.checkforplayerWin();

            // Passes only when the empty card loses and each full line wins on its own.
            if (h1 == false && h2 != false && h3 != false)
            {
                actual = true;
            }
            else
            {
                actual = false;
            }
            
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for checkforcomWin
        ///</summary>
        [TestMethod()]
        public void checkforcomWinTest()
        {
            RollaBingoGame target = new RollaBingoGame(); 
            
            bool expected = true;
            bool actual;

            // The computer's win check reads Called rather than Check, so these steps set Called.
            bool h1 = target.checkforcomWin();

            target.ComCard.NumberCell.BingonumArray[0].Called = true;
            target.ComCard.NumberCell.BingonumArray[1].Called = true;
            target.ComCard.NumberCell.BingonumArray[2].Called = true;

            bool h2 = target.checkforcomWin();

            // Cleared so the next result comes from indices 3 to 5 alone.
            target.ComCard.NumberCell.BingonumArray[0].Called = false;
            target.ComCard.NumberCell.BingonumArray[1].Called = false;
            target.ComCard.NumberCell.BingonumArray[2].Called = false;

            target.ComCard.NumberCell.BingonumArray[3].Called = true;
            target.ComCard.NumberCell.BingonumArray[4].Called = true;
            target.ComCard.NumberCell.BingonumArray[5].Called = true;

            bool h3 = target.checkforcomWin();

            // Same rule as the player test: empty card false, each line true.
            if(h1 == false && h2 != false && h3 != false)
            {
                actual = true;
            }
            else
            {
                actual = false; 
            }

            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for RollaBingoGame Constructor
        ///</summary>
        [TestMethod()]
        public void RollaBingoGameConstructorTest()
        {
            RollaBingoGame target = new RollaBingoGame();
            bool expected = true;
            bool actual;

            // Index 4 of the computer's card and index 2 of the player's card are sampled.
            int num1 = target.ComCard.NumberCell.BingonumArray[4].Value;
            int num2 = target.PlayerCard.NumberCell.BingonumArray[2].Value;

            // The strict bounds allow 3 to 11, so a new game must not place 2 or 12 at either
            // index.
            if (num1 > 2 && num1 < 12 && num2 > 2 && num2 < 12)
            {
                actual = true;
            }
            else
            {
                actual = false; 
            }

            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for predict
        ///</summary>
        [TestMethod()]
        public void predictTest()
        {
            RollaBingoGame target = new RollaBingoGame();

            bool expected = true; 
            bool actual;
           
            string s = "comwinbutton";
            // The prediction names the computer's button.
            target.predict(s);
            // Fails only when the computer is not marked to win while the player is; any other
            // outcome passes.
            if(target.ComCard.ToWin == false && target.PlayerCard.ToWin == true)
            {
                actual = false;
            }
            else
            {
                actual = true;
            }

            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for calculateWinner
        ///</summary>
        [TestMethod()]
        public void calculateWinnerTestcom()
        {
           
            RollaBingoGame target = new RollaBingoGame(); 
            
            // The player gets the totals at both ends of the range, which two dice make in few
            // ways.
            target.PlayerCard.NumberCell.BingonumArray[0].Value = 2;
            target.PlayerCard.NumberCell.BingonumArray[1].Value = 3;
            target.PlayerCard.NumberCell.BingonumArray[2].Value = 4;
            target.PlayerCard.NumberCell.BingonumArray[3].Value = 10;
            target.PlayerCard.NumberCell.BingonumArray[4].Value = 11;
            target.PlayerCard.NumberCell.BingonumArray[5].Value = 12;

            // The computer gets the middle totals, which two dice make in many ways.
            target.ComCard.NumberCell.BingonumArray[0].Value = 7;
            target.ComCard.NumberCell.BingonumArray[1].Value = 8;
            target.ComCard.NumberCell.BingonumArray[2].Value = 6;
            target.ComCard.NumberCell.BingonumArray[3].Value = 9;
            target.ComCard.NumberCell.BingonumArray[4].Value = 5;
            target.ComCard.NumberCell.BingonumArray[5].Value = 4;

            // Counting the ways two dice make each total, the player's card comes to 12 and the
            // computer's to 27, the case expected to go to the computer.
            string expected = "comCard";
            string actual;

            actual = target.calculateWinner();
            Assert.AreEqual(expected, actual);
        }


        /// <summary>
        ///A test for calculateWinner
        ///</summary>
        [TestMethod()]
        public void calculateWinnerTestdraw()
        {
            RollaBingoGame target = new RollaBingoGame();

            // Mixed totals on both cards.
            target.PlayerCard.NumberCell.BingonumArray[0].Value = 12;
            target.PlayerCard.NumberCell.BingonumArray[1].Value = 11;
            target.PlayerCard.NumberCell.BingonumArray[2].Value = 10;
            target.PlayerCard.NumberCell.BingonumArray[3].Value = 7;
            target.PlayerCard.NumberCell.BingonumArray[4].Value = 2;
            target.PlayerCard.NumberCell.BingonumArray[5].Value = 9;

            target.ComCard.NumberCell.BingonumArray[0].Value = 2;
            target.ComCard.NumberCell.BingonumArray[1].Value = 5;
            target.ComCard.NumberCell.BingonumArray[2].Value = 4;
            target.ComCard.NumberCell.BingonumArray[3].Value = 7;
            target.ComCard.NumberCell.BingonumArray[4].Value = 11;
            target.ComCard.NumberCell.BingonumArray[5].Value = 12;

            // Counting the ways two dice make each total, the player's card gives 1+2+3+6+1+4 and
            // the computer's 1+4+3+6+2+1, 17 each, the case expected to be a draw.
            string expected = "draw";
            string actual;

            actual = target.calculateWinner();
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for calculateWinner
        ///</summary>
        [TestMethod()]
        public void calculateWinnerTestplayer()
        {
            RollaBingoGame target = new RollaBingoGame();

            // The middle totals now go to the player and the end totals to the computer, the
            // reverse of calculateWinnerTestcom.
            target.PlayerCard.NumberCell.BingonumArray[0].Value = 7;
            target.PlayerCard.NumberCell.BingonumArray[1].Value = 8;
            target.PlayerCard.NumberCell.BingonumArray[2].Value = 5;
            target.PlayerCard.NumberCell.BingonumArray[3].Value = 4;
            target.PlayerCard.NumberCell.BingonumArray[4].Value = 9;
            target.PlayerCard.NumberCell.BingonumArray[5].Value = 10;

            target.ComCard.NumberCell.BingonumArray[0].Value = 2;
            target.ComCard.NumberCell.BingonumArray[1].Value = 3;
            target.ComCard.NumberCell.BingonumArray[2].Value = 4;
            target.ComCard.NumberCell.BingonumArray[3].Value = 10;
            target.ComCard.NumberCell.BingonumArray[4].Value = 11;
            target.ComCard.NumberCell.BingonumArray[5].Value = 12;

            // Counting the ways two dice make each total, the player's card comes to 25 and the
            // computer's to 12.
            string expected = "playCard";
            string actual;

            actual = target.calculateWinner();
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for save and load
        ///</summary>
        [TestMethod()]
        public void saveloadTest()
        {
            RollaBingoGame target = new RollaBingoGame();
            // Two calls give the roll history a count and a last value to carry over.
            target.callNumber();
            target.callNumber();
            // The last roll is put on the card and checked so a Check mark is saved as well.
            target.PlayerCard.NumberCell.BingonumArray[0].Value = target.NumCall.RollVal;
            target.checkNumber(target.NumCall.RollVal);
            // A prediction is set so the saved state includes it and the ToWin flags.
            target.predict("playerwinbutton");

            // Cards, marks, roll history and prediction, as one string to compare.
            System.Func<RollaBingoGame, string> describe = g => string.Join(" ",
                g.PlayerCard.NumberCell.BingonumArray.Concat(g.ComCard.NumberCell.BingonumArray).Select(n => n.Value + ":" + n.Called + ":" + n.Check))
                + " | " + string.Join(" ", g.NumCall.RollArray) + " | " + g.NumCall.RollCount + " " + g.NumCall.RollVal
                + " | " + g.Prediction + " " + g.PlayerCard.ToWin + " " + g.ComCard.ToWin;

            // GetTempFileName creates an empty file and returns its path, so save writes to a file
            // that already exists.
            string path = System.IO.Path.GetTempFileName();
            target.save(path);
            RollaBingoGame actual = RollaBingoGame.load(path);
            // The file is removed right after loading, before any assertion can stop the test.
            System.IO.File.Delete(path);

            // The original and the loaded game must give the same text for cards, marks, roll
            // history and prediction.
            Assert.AreEqual(describe(target), describe(actual));
            // Calling numbers goes on in the opened game.
            actual.callNumber();
            // 3 means the loaded count of 2 was kept and the next call added to it, rather than
            // starting over.
            Assert.AreEqual(3, actual.NumCall.RollCount);
        }

        /// <summary>
        ///A test for autocall checkforplayerWinTest
        ///</summary>
        [TestMethod()]
        public void autocheckforplayerWinTest()
        {
            RollaBingoGame target = new RollaBingoGame();

            bool expected = true;
            bool actual;

            // Unlike checkforplayerWin, this check reads Called on the player card, so the steps
            // below set Called, not Check.
            bool h1 = target.autocheckforplayerWin();

            target.PlayerCard.NumberCell.BingonumArray[0].Called = true;
            target.PlayerCard.NumberCell.BingonumArray[1].Called = true;
            target.PlayerCard.NumberCell.BingonumArray[2].Called = true;

            bool h2 = target.autocheckforplayerWin();

            // Cleared so the next result comes from indices 3 to 5 alone.
            target.PlayerCard.NumberCell.BingonumArray[0].Called = false;
            target.PlayerCard.NumberCell.BingonumArray[1].Called = false;
            target.PlayerCard.NumberCell.BingonumArray[2].Called = false;

            target.PlayerCard.NumberCell.BingonumArray[3].Called = true;
            target.PlayerCard.NumberCell.BingonumArray[4].Called = true;
            target.PlayerCard.NumberCell.BingonumArray[5].Called = true;

            bool h3 = target.autocheckforplayerWin();

            // Same rule as the other win tests: no marks false, each complete line true.
            if (h1 == false && h2 != false && h3 != false)
            {
                actual = true;
            }
            else
            {
                actual = false;
            }

            Assert.AreEqual(expected, actual);
        }
    }
}
