namespace RollaBingoDataClassTest
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using ICA;
    
    
    /// <summary>
    ///This is a test class for BingoCellTest and is intended
    ///to contain all BingoCellTest Unit Tests
    ///</summary>
    [TestClass()]
    public class BingoCellTest
    {

        /// <summary>
        ///A test for BingoCell Constructor
        ///</summary>
        [TestMethod()]
        public void BingoCellConstructorTest()
        {
            // The constructor must fill BingonumArray with at least one element, or reading index
            // 0 throws, and a new number starts not called.
            BingoCell target = new BingoCell(); 
            bool expected = false;
            bool actual;

            if (target.BingonumArray[0].Called)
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
