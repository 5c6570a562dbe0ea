namespace RollaBingoDataClassTest
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using ICA;
    
    
    /// <summary>
    ///This is a test class for BingoCardTest and is intended
    ///to contain all BingoCardTest Unit Tests
    ///</summary>
    [TestClass()]
    public class BingoCardTest
    {

        /// <summary>
        ///A test for lowProbGen
        ///</summary>
        [TestMethod()]
        public void lowProbGenTest()
        {
            // Each card test uses a fresh card, so the generator under test alone decides the
            // values read at index 0 and index 5.
            BingoCard target = new BingoCard(); 
            bool expected = true; 
            bool actual;

            target.lowProbGen();

            // Passes only when neither index 0 nor index 5 holds a value from 5 to 9. lowProbGen
            // is expected to keep these cells out of the middle totals, which two dice produce
            // most often.
            if (!(target.NumberCell.BingonumArray[0].Value >= 5 && target.NumberCell.BingonumArray[0].Value <= 9 || target.NumberCell.BingonumArray[5].Value >= 5 && target.NumberCell.BingonumArray[5].Value <= 9))
            {
                actual = true;
            }
            else
            {
                actual = false;
            }
            
            Assert.AreEqual(actual, expected);
        }

        /// <summary>
        ///A test for highProbGen
        ///</summary>
        [TestMethod()]
        public void highProbGenTest()
        {
            BingoCard target = new BingoCard(); 
            bool expected = true; 
            bool actual;

            target.highProbGen();

            // Passes when index 0 and index 5 lie between 4 and 10 inclusive, the spread expected
            // from highProbGen.
            if (!(target.NumberCell.BingonumArray[0].Value <= 3 || target.NumberCell.BingonumArray[0].Value >= 11 || target.NumberCell.BingonumArray[5].Value <= 3 || target.NumberCell.BingonumArray[5].Value >= 11))
            {
                actual = true;
            }
            else
            {
                actual = false;
            }

            Assert.AreEqual(actual, expected);
        }

        /// <summary>
        ///A test for generate
        ///</summary>
        [TestMethod()]
        public void generateTest()
        {
            BingoCard target = new BingoCard(); 
            bool expected = true; 
            bool actual;

            target.generate();

            // Passes only when both index 0 and index 5 lie between 2 and 12, the only totals two
            // dice can make.
            if (!(target.NumberCell.BingonumArray[0].Value <= 1 || target.NumberCell.BingonumArray[0].Value >= 13 || target.NumberCell.BingonumArray[5].Value <= 1 || target.NumberCell.BingonumArray[5].Value >= 13))
            {
                actual = true;
            }
            else
            {
                actual = false;
            }

            Assert.AreEqual(actual, expected);
        }

        /// <summary>
        ///A test for BingoCard Constructor
        ///</summary>
        [TestMethod()]
        public void BingoCardConstructorTest()
        {
            BingoCard target = new BingoCard();
            bool expected = true; 
            bool actual;
            // A new card is expected to start with no prediction that it will win.
            if (target.ToWin == false)
            {
                actual = true;
            }
            else
            {
                actual = false;
            }
            Assert.AreEqual(actual, expected);
        }
    }
}
