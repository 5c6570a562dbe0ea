namespace RollaBingoDataClassTest
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using ICA;
    
    
    /// <summary>
    ///This is a test class for DoubleDiceTest and is intended
    ///to contain all DoubleDiceTest Unit Tests
    ///</summary>
    [TestClass()]
    public class DoubleDiceTest
    {

        /// <summary>
        ///A test for roll
        ///</summary>
        [TestMethod()]
        public void rollTest()
        {
            // The roller comes from getInstance rather than a constructor, as the game reaches
            // it.
            DoubleDice target = DoubleDice.getInstance();
         
            bool expected = true;
            bool actual;

            target.roll();

            if (target.RollVal <= 12 && target.RollVal >= 2)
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
        ///A test for reset
        ///</summary>
        [TestMethod()]
        public void resetTest()
        {
            DoubleDice target = DoubleDice.getInstance();

            target.roll();
            target.roll();
            // Two rolls come before reset so that a nonzero RollCount has to be cleared back to 0.
            target.reset();

            int expected = 0;
            int actual;
            actual = target.RollCount;
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for duplicateCheck
        ///</summary>
        [TestMethod()]
        public void duplicateCheckTest()
        {
            DoubleDice target = DoubleDice.getInstance();

            target.roll();
            // The value just rolled is passed back in, so duplicateCheck sees a number it has
            // already produced and is expected to report true.
            int num = target.RollVal;

            bool expected = true;
            bool actual;
            actual = target.duplicateCheck(num);
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for DoubleDice Constructor
        ///</summary>
        [TestMethod()]
        public void DoubleDiceConstructorTest()
        {
            // A new instance through the private constructor, as the shared one keeps the other
            // tests' rolls.
            DoubleDice target = (DoubleDice)System.Activator.CreateInstance(typeof(DoubleDice), true);
            int expected = 0;
            int actual;
            // Expects RollVal to read 0 when no roll has been made through this instance.
            actual = target.RollVal;
            Assert.AreEqual(expected, actual);
        }
    }
}
