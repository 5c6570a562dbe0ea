using System;

namespace ICA
{
    /// <summary>
    /// Serializable so the roll history and count are saved with the game.
    /// </summary>
    [Serializable()]
    /// <summary>
    /// For DoubleDice-Core Method For Game
    /// </summary>
    public class DoubleDice
    {
        /// <summary>
        /// The next two lines are defining the properties of the roll in order:
        /// roll value integer
        /// roll count
        /// </summary>
        private int rollVal;
        private int rollCount;

        public int[] RollArray
        {
            get
            {
                return rollArray;
            }
            set
            {
                rollArray = value;
            }
        }

        //Allow for even chance and to Properly call the Next Integer, the "Dice" Class.
        //Not saved with the game: only the roll history and count are.
        [NonSerialized]
        private Random dice = new Random();

        //Stores up to 12 rolls for duplicate checking.
        int[] rollArray = new int[12];

        //Sets the starting values.
        private DoubleDice()
        {
            RollVal = 0;
            rollCount = 0;
        }

        /// <summary>
        /// Total value of the two dice. Roll count is the number of times the dice have been rolled.
        /// </summary>
        public int RollVal
        {
            get { return rollVal; }
            set { rollVal = value; }
        }

        /// <summary>
        /// Getter and Setter for the Dice Class Object
        /// </summary>
        public Random Dice
        {
            get { return dice; }
            set { dice = value; }
        }

        public int RollCount
        {
            get { return rollCount; }
            set { rollCount = value; }
        }

        /// <summary>
        /// One instance is shared by everything that calls getInstance, so all of its callers see
        /// the same roll history.
        /// </summary>
        private static DoubleDice instance = new DoubleDice();

        //Returns the single shared instance.
        public static DoubleDice getInstance()
        {
            return instance;
        }

        /// <summary>
        /// Rolls two dice until a total is found that has not been rolled yet.
        /// </summary>
        public int roll()
        {
            //Eleven rolls have given every total from 2 to 12, so none is left until reset.
            if (rollCount == 11)
                throw new InvalidOperationException("Every total from 2 to 12 has been rolled.");

            //We roll the first die
            RollVal = dice.Next(1, 7);

            //We roll the second die and sum the values
            RollVal += dice.Next(1, 7);

            //If there is a match
            if (duplicateCheck(RollVal))
            {
                //Roll again, till there is not a match
                while (duplicateCheck(rollVal))
                {
                    RollVal = dice.Next(1, 7);
                    RollVal += dice.Next(1, 7);
                }
                rollArray[rollCount] = RollVal;
            }    
            //Else just set the roll index
            rollArray[rollCount] = RollVal;
            //Increment the RollCount.
                rollCount++;
                return RollVal;            
        }        

        //Duplication check, searching the roll array, returns true if a duplicate is found!
        public bool duplicateCheck(int x)
        {
            // Unused slots hold 0, which no roll can produce, so they never count as duplicates.
            foreach (int r in rollArray)
            {
                if (r == x)
                    return true;
            }
            return false;
        }

        public void reset()
        {
            // Zeroing the array clears the duplicate history, so every total can be rolled again.
            for (int i = 0; i < rollArray.Length; i++)
            {
                rollArray[i] = 0;
            }
            rollCount = 0;
        }
    }
}
