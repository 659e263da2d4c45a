/*
 * Holds one exception case of a process with its ids, labels, owner and flags, and turns
 * occurrence probability and impact into a semaphore image path plus a localized risk tooltip.
 * Reading Risk calls CalculateRisk, which picks the image from a 3x3 matrix of probability and
 * impact ids and stores the matching tooltip in a private field. ToolTipRisk only returns that
 * field, so it is empty until Risk or CalculateRisk has run, and it keeps its old text when a
 * later call falls outside the matrix.
 */
using System;
namespace SupplyTrack.Objects
{
	/// <summary>
	/// Description: Informacion de proceso de supply track.
	/// </summary>
	
	public class SsPKYKProcess : Generic
	{
        #region Private Vars
        //Logic to associate semaforo to exceptions

            
            private const string SEMAPHORE_GREEN = "../Images/semaphore/verde_20x20.png";
            private const string SEMAPHORE_YELLOW = "../Images/semaphore/amarillo_20x20.png";
            private const string SEMAPHORE_RED = "../Images/semaphore/rojo_20x20.png";
            private string tooltipr = string.Empty;
            /// <summary>
            /// Tooltip texts are read from the localized resources when each instance is
            /// constructed, so they follow the culture active at that moment, not at read time.
            /// </summary>
            private string TOOLTIP_LittleRisky = Resources.SupplyTrack.LittleRisky;
            private string TOOLTIP_Risky = Resources.SupplyTrack.Risky;
            private string TOOLTIP_VeryRisky = Resources.SupplyTrack.VeryRisky;
        #endregion

		#region Protected Vars
            protected DateTime date;
            /// <summary>
            /// Ids default to -1, which matches no row of the risk matrix, so a new instance yields
            /// an empty Risk.
            /// </summary>
            protected int idCase = -1;
            protected int idException = -1;
            protected bool solved = false;
            protected int idCaseProcess = -1;
            protected int idSCMProcess = -1;
            protected string displayNameSCMProcess = string.Empty;
            protected int idOcurrenceProbability = -1;
            protected string DisplaynameocurrenceProb = string.Empty;
            protected int idImpact = -1;
            protected string displayNameImpact = string.Empty;
            protected string userOwner = string.Empty;
            protected string userName = string.Empty;
            protected bool happened = false;
            protected string actor = string.Empty;

            /// <summary>
            /// IDCase is the only property that carries the KeyProperty attribute.
            /// </summary>
            [KeyProperty]
            public int IDCase
            {
                get { return this.idCase; }
                set { this.idCase = value; }
            }
            public int IDException
            {
                get { return this.idException; }
                set { this.idException = value; }
            }
            public DateTime Date
            {
                get { return this.date; }
                set { this.date = value; }
            }
            public bool Solved
            {
                get { return this.solved; }
                set { this.solved = value; }
            }
            public int IDCaseProcess
            {
                get { return this.idCaseProcess; }
                set { this.idCaseProcess = value; }
            }
            public int IDSCMProcess
            {
                get { return this.idSCMProcess; }
                set { this.idSCMProcess = value; }
            }
            public string DisplayNameSCMProcess
            {
                get { return this.displayNameSCMProcess; }
                set { this.displayNameSCMProcess = value; }
            }
            public int IDOcurrenceProbability
            {
                get { return this.idOcurrenceProbability; }
                set { this.idOcurrenceProbability = value; }
            }
            public string DisplayNameOcurrenceProb
            {
                get { return this.DisplaynameocurrenceProb; }
                set { this.DisplaynameocurrenceProb = value; }
            }
            public int IDImpact
            {
                get { return this.idImpact; }
                set { this.idImpact = value; }
            }
            public string DisplayNameImpact
            {
                get { return this.displayNameImpact; }
                set { this.displayNameImpact = value; }
            }
            public string UserOwner
            {
                get { return this.userOwner; }
                set { this.userOwner = value; }
            }
            public string UserName
            {
                get { return this.userName; }
                set { this.userName = value; }
            }
            public bool Happened
            {
                get { return this.happened; }
                set { this.happened = value; }
            }
            /// <summary>
            /// Read-only; it follows Happened and returns the localized Yes or No text.
            /// </summary>
            public string Afected
            {
                get
                {
                    //Bool value representation
                    if (Happened) return Resources.SupplyTrack.Yes;
                    else return Resources.SupplyTrack.No;
                }
            }
            /*
             * Calculate semaforo to represent risk color
             * */
            public string Risk
            {
                // Each read recomputes the image and overwrites the tooltip, so reading Risk has a
                // side effect on ToolTipRisk.
                get 
                {
                    return CalculateRisk();
                }
            }
            /*
             * Casuistica with consideration of Calcule risk considering ocurrence probability and impact
             * */
            public string ToolTipRisk
            {
                // Returns only what the last CalculateRisk call stored; read Risk first, for
                // example when binding, or this may be stale or empty.
                get { return tooltipr; }
            }
            /// <summary>
            /// The matrix is symmetric: for example, probability 2 with impact 3 and probability 3
            /// with impact 2 both give red and VeryRisky, and probability 1 never reaches red while
            /// probability 3 never gives green.
            /// </summary>
            public String CalculateRisk()
            {
                //Casuistica 1
                if (IDOcurrenceProbability == 1)
                    switch (IDImpact)
                    {
                        case 1: tooltipr = TOOLTIP_LittleRisky;
                                return SEMAPHORE_GREEN;
                                
                        case 2: tooltipr = TOOLTIP_LittleRisky;
                                return SEMAPHORE_GREEN;

                        // Low probability with high impact gives yellow and Risky, not VeryRisky.
                        case 3: tooltipr = TOOLTIP_Risky;
                                return SEMAPHORE_YELLOW;
                    }
                 //Casuistica 2   
                else if (IDOcurrenceProbability == 2)
                    switch (IDImpact)
                    {
                        case 1: tooltipr = TOOLTIP_LittleRisky;
                                return SEMAPHORE_GREEN;

                        // The diagonal of the matrix runs green, yellow, red as both values rise
                        // together.
                        case 2: tooltipr = TOOLTIP_Risky;
                                return SEMAPHORE_YELLOW;

                        case 3: tooltipr = TOOLTIP_VeryRisky;
                                return SEMAPHORE_RED;
                    }
                //Casuistica 3
                else if (IDOcurrenceProbability == 3)
                    switch (IDImpact)
                    {
                        case 1: tooltipr = TOOLTIP_Risky;
                                return SEMAPHORE_YELLOW;

                        case 2: tooltipr = TOOLTIP_VeryRisky;
                                return SEMAPHORE_RED;

                        case 3: tooltipr = TOOLTIP_VeryRisky;
                                return SEMAPHORE_RED;
                    }
                // Reached for any probability or impact outside 1 to 3; tooltipr is not cleared
                // here.
                return string.Empty;
            }
            /// <summary>
            /// Actor is stored as given and plays no part in the risk calculation.
            /// </summary>
            public string Actor
            {
                get { return this.actor; }
                set { this.actor = value; }
            }
		#endregion

		//Constructor
		public SsPKYKProcess(){}
	}
}
