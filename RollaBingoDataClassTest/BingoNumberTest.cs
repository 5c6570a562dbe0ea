namespace RollaBingoDataClassTest
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using ICA;
    
    
    /// <summary>
    ///This is a test class for BingoNumberTest and is intended
    ///to contain all BingoNumberTest Unit Tests
    ///</summary>
    [TestClass()]
    public class BingoNumberTest
    {

        /// <summary>
        ///A test for BingoNumber Constructor
        ///</summary>
        [TestMethod()]
        public void BingoNumberConstructorTest() 
        {
            // A new number is expected to start with Value 0 and Called false.
            BingoNumber target = new BingoNumber();
            bool expected = true;
            bool actual;
            int expected1 = 0;
            bool expected2 = false;
            // Passes only when both defaults hold. If either field differs, the negated condition
            // is false and the assertion fails.
            if (!(target.Value != expected1 || target.Called != expected2))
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
