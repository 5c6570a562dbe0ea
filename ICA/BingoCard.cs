using System;
using System.Linq;

namespace ICA
{
    /// <summary>
    /// One player's card: its six numbers and whether it has been predicted to win.
    /// </summary>
    [Serializable()]
    public class BingoCard
    {
        private BingoCell numberCell;
        private bool toWin;

        //One generator for all cards, so two cards made in the same instant still differ.
        private static Random random = new Random();

        public BingoCell NumberCell
        {
            get { return numberCell; }
        }

        public bool ToWin
        {
            get { return toWin; }
            set { toWin = value; }
        }

        public BingoCard()
        {
            numberCell = new BingoCell();
            toWin = false;
        }

        //Six different totals from 2 to 12.
        public void generate()
        {
            fill(pick(2, 12));
        }

        //Six different totals from 4 to 10, the ones two dice roll most often.
        public void highProbGen()
        {
            fill(pick(4, 10));
        }

        //The six totals two dice roll least often.
        public void lowProbGen()
        {
            fill(new int[] { 2, 3, 4, 10, 11, 12 });
        }

        //Six different totals from low to high, picked at random.
        private static int[] pick(int low, int high)
        {
            return Enumerable.Range(low, high - low + 1).OrderBy(n => random.Next()).Take(6).ToArray();
        }

        //Lays the totals on the card in ascending order.
        private void fill(int[] totals)
        {
            Array.Sort(totals);
            for (int i = 0; i < totals.Length; i++)
            {
                numberCell.BingonumArray[i].Value = totals[i];
            }
        }
    }
}
