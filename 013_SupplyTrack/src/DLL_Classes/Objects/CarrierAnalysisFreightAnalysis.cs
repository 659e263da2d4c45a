/*
 * Defines a serializable row of accumulated transport figures and a subclass that adds carrier
 * averages and per-month operation counts. TransportAccumulated carries location, supplier, route,
 * equipment and operation-type ids, money amounts and display texts, and is tagged with a table
 * name through SupplyTrackTable. Its discriminant is kept as a string and exposed as a
 * TransportAccumulatedDiscriminats value, converting both ways on each access. Integer ids start
 * at -1 to mark no value, while amounts start at zero; the subclass also starts its monthly counts
 * and its total at -1.
 */
using System;
using LORRETOR.Library.QBP.CoreBusinessPattern;
using Brimelor.Shared;


namespace SupplyTrack.Objects
{
    /// <summary>
    /// Base row built on Generic; the attribute attaches the table name ST_TransportAccumulated for
    /// code that reads SupplyTrackTable.
    /// </summary>
    [Serializable]
    [SupplyTrackTable("ST_TransportAccumulated")]
    public class TransportAccumulated : Generic
    {
        #region Properties

        /// <summary>
        /// Stored exactly as given; the field has no initializer, so an unset row holds the null
        /// character.
        /// </summary>
        public char Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public int IdLocation
        {
            get
            {
                return idLocation;
            }
            set
            {
                idLocation = value;
            }
        }

        /// <summary>
        /// The field has no initializer, so an unset row carries DateTime.MinValue rather than a
        /// missing date.
        /// </summary>
        public DateTime Date
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
            }
        }

        public int IdTransportSupplier
        {
            get
            {
                return idTransportSupplier;
            }
            set
            {
                idTransportSupplier = value;
            }
        }

        public int IdLogisticRoute
        {
            get
            {
                return idLogisticRoute;
            }
            set
            {
                idLogisticRoute = value;
            }
        }

        public int IdEquipment
        {
            get
            {
                return idEquipment;
            }
            set
            {
                idEquipment = value;
            }
        }

        public int IdOperationType
        {
            get
            {
                return idOperationType;
            }
            set
            {
                idOperationType = value;
            }
        }

        /// <summary>
        /// Total and EstimatedTotal are independent stored amounts, both starting at 0; nothing
        /// here derives one from the other or from Overcharges.
        /// </summary>
        public decimal Total
        {
            get
            {
                return total;
            }
            set
            {
                total = value;
            }
        }

        public decimal EstimatedTotal
        {
            get
            {
                return estimatedTotal;
            }
            set
            {
                estimatedTotal = value;
            }
        }

        /// <summary>
        /// Converts the stored string to the enum on every read and back on every write; the listed
        /// names match one for one, so any listed value written and read again comes back
        /// unchanged.
        /// </summary>
        public TransportAccumulatedDiscriminats Discriminant
        {
            get
            {
                // Any string not listed, including the null of a never-set row, falls to default
                // and reads as Other; a stored "Global", for example, reads as Other.
                switch(discriminant)
                {
                    case "GlobalTransportType":
                        return TransportAccumulatedDiscriminats.GlobalTransportType;
                    case "GlobalTransport":
                        return TransportAccumulatedDiscriminats.GlobalTransport;
                    case "Locations":
                        return TransportAccumulatedDiscriminats.Locations;
                    case "Operations":
                        return TransportAccumulatedDiscriminats.Operations;
                    case "FreightBillingTotal":
                        return TransportAccumulatedDiscriminats.FreightBillingTotal;
                    case "FreightAnalysis":
                        return TransportAccumulatedDiscriminats.FreightAnalysis;
                    case "TransportLocationFreightExpenses":
                        return TransportAccumulatedDiscriminats.TransportLocationFreightExpenses;
                    case "TransportLocationFreightExpensesByCarrier":
                        return TransportAccumulatedDiscriminats.TransportLocationFreightExpensesByCarrier;
                    default:
                        return TransportAccumulatedDiscriminats.Other;
                }
            }
            set
            {
                // Other, and any enum value not listed, is written as an empty string rather than
                // a name, so setting Other and reading back still yields Other through the default
                // branch of the getter.
                switch (value)
                {
                    case TransportAccumulatedDiscriminats.GlobalTransportType:
                        discriminant = "GlobalTransportType";
                        break;
                    case TransportAccumulatedDiscriminats.GlobalTransport:
                        discriminant = "GlobalTransport";
                        break;
                    case TransportAccumulatedDiscriminats.Locations:
                        discriminant = "Locations";
                        break;
                    case TransportAccumulatedDiscriminats.Operations:
                        discriminant = "Operations";
                        break;
                    case TransportAccumulatedDiscriminats.FreightBillingTotal:
                        discriminant = "FreightBillingTotal";
                        break;
                    case TransportAccumulatedDiscriminats.FreightAnalysis:
                        discriminant = "FreightAnalysis";
                        break;
                    case TransportAccumulatedDiscriminats.TransportLocationFreightExpenses:
                        discriminant = "TransportLocationFreightExpenses";
                        break;
                    case TransportAccumulatedDiscriminats.TransportLocationFreightExpensesByCarrier:
                        discriminant = "TransportLocationFreightExpensesByCarrier";
                        break;
                    default:
                        discriminant = String.Empty;
                        break;
                }
            }
        }

        /// <summary>
        /// LocationDescription and OperationDescription start as null, unlike the other text
        /// properties, which start as String.Empty, so readers of an unfilled row must allow for
        /// null here.
        /// </summary>
        public string LocationDescription
        {
            get
            {
                return locationDescription;
            }
            set
            {
                locationDescription = value;
            }
        }

        public string OperationDescription
        {
            get
            {
                return operationDescription;
            }
            set
            {
                operationDescription = value;
            }
        }

        public decimal Overcharges
        {
            get
            {
                return overcharges;
            }
            set
            {
                overcharges = value;
            }
        }

        /// <summary>
        /// OperationsCount starts at 0, whereas the subclass's monthly counts and OperationsTotal
        /// start at -1.
        /// </summary>
        public int OperationsCount
        {
            get
            {
                return operationsCount;
            }
            set
            {
                operationsCount = value;
            }
        }

        public string EquipmentName
        {
            get
            {
                return equipmentName;
            }
            set
            {
                equipmentName = value;
            }
        }

        public string LogisticRouteNumber
        {
            get
            {
                return logisticRouteNumber;
            }
            set
            {
                logisticRouteNumber = value;
            }
        }

        public string TransportSupplierName
        {
            get
            {
                return transportSupplierName;
            }
            set
            {
                transportSupplierName = value;
            }
        }

        #endregion

        #region Protected members

        /// <summary>
        /// Fields are protected so subclasses such as CarrierAnalysisFreightAnalysis can reach them
        /// directly, without the properties.
        /// </summary>
        protected char type;
        /// <summary>
        /// Ids default to -1, which callers can test to tell an unset id from one that was
        /// assigned.
        /// </summary>
        protected int idLocation = -1;
        protected DateTime date;
        protected int idTransportSupplier = -1;
        protected int idLogisticRoute = -1;
        protected int idEquipment = -1;
        protected int idOperationType = -1;
        protected decimal total = 0.0M;
        protected decimal estimatedTotal = 0.0M;
        /// <summary>
        /// Raw text behind Discriminant; it stays null until set, and Discriminant reads null as
        /// Other.
        /// </summary>
        protected string discriminant;
        protected decimal overcharges = 0.0M;
        protected int operationsCount = 0;
        protected string logisticRouteNumber = String.Empty;
        protected string equipmentName = String.Empty;
        protected string locationDescription;
        protected string operationDescription;
        protected string transportSupplierName = String.Empty;

        #endregion
    }

    /// <summary>
    /// Adds averages and per-month operation counts; every value is stored exactly as assigned,
    /// with no calculation inside the class.
    /// </summary>
    [Serializable]
    public class CarrierAnalysisFreightAnalysis : TransportAccumulated
    {
        #region Properties

        /// <summary>
        /// The three averages are stored apart from Total, Overcharges and EstimatedTotal in the
        /// base class; nothing here recomputes them, so whoever fills the row keeps them
        /// consistent.
        /// </summary>
        public decimal TotalAverage
        {
            get
            {
                return totalAverage;
            }
            set
            {
                totalAverage = value;
            }
        }

        public decimal OverchargesAverage
        {
            get
            {
                return overchargesAverage;
            }
            set
            {
                overchargesAverage = value;
            }
        }

        public decimal EstimatedAverage
        {
            get
            {
                return estimatedAverage;
            }
            set
            {
                estimatedAverage = value;
            }
        }

        /// <summary>
        /// OperationsTotal is not summed from the monthly counts; it is a separate value that
        /// starts at -1 like them.
        /// </summary>
        public int OperationsTotal
        {
            get
            {
                return operationsTotal;
            }
            set
            {
                operationsTotal = value;
            }
        }

        /// <summary>
        /// Monthly properties are declared from December down to January; each maps to its own
        /// field and has no link to Date.
        /// </summary>
        public int DecemberOperationsCount
        {
            get
            {
                return decemberOperationsCount;
            }
            set
            {
                decemberOperationsCount = value;
            }
        }

        public int NovemberOperationsCount
        {
            get
            {
                return novemberOperationsCount;
            }
            set
            {
                novemberOperationsCount = value;
            }
        }

        public int OctoberOperationsCount
        {
            get
            {
                return octoberOperationsCount;
            }
            set
            {
                octoberOperationsCount = value;
            }
        }

        public int SeptemberOperationsCount
        {
            get
            {
                return septemberOperationsCount;
            }
            set
            {
                septemberOperationsCount = value;
            }
        }

        public int AugustOperationsCount
        {
            get
            {
                return augustOperationsCount;
            }
            set
            {
                augustOperationsCount = value;
            }
        }

        public int JulyOperationsCount
        {
            get
            {
                return julyOperationsCount;
            }
            set
            {
                julyOperationsCount = value;
            }
        }

        public int JuneOperationsCount
        {
            get
            {
                return juneOperationsCount;
            }
            set
            {
                juneOperationsCount = value;
            }
        }

        public int MayOperationsCount
        {
            get
            {
                return mayOperationsCount;
            }
            set
            {
                mayOperationsCount = value;
            }
        }

        public int AprilOperationsCount
        {
            get
            {
                return aprilOperationsCount;
            }
            set
            {
                aprilOperationsCount = value;
            }
        }

        public int MarchOperationsCount
        {
            get
            {
                return marchOperationsCount;
            }
            set
            {
                marchOperationsCount = value;
            }
        }

        public int FebruaryOperationsCount
        {
            get
            {
                return februaryOperationsCount;
            }
            set
            {
                februaryOperationsCount = value;
            }
        }

        public int JanuaryOperationsCount
        {
            get
            {
                return januaryOperationsCount;
            }
            set
            {
                januaryOperationsCount = value;
            }
        }

        #endregion
        #region Protected members
        /// <summary>
        /// Monthly counts start at -1 so a month never filled differs from a month filled with zero
        /// operations; summing them without skipping -1 goes wrong, as twelve unset months add up
        /// to -12.
        /// </summary>
        protected int januaryOperationsCount = -1;
        protected int februaryOperationsCount = -1;
        protected int marchOperationsCount = -1;
        protected int aprilOperationsCount = -1;
        protected int mayOperationsCount = -1;
        protected int juneOperationsCount = -1;
        protected int julyOperationsCount = -1;
        protected int augustOperationsCount = -1;
        protected int septemberOperationsCount = -1;
        protected int octoberOperationsCount = -1;
        protected int novemberOperationsCount = -1;
        protected int decemberOperationsCount = -1;
        protected int operationsTotal = -1;
        /// <summary>
        /// Averages start at 0, so an unfilled average cannot be told apart from a real zero.
        /// </summary>
        protected decimal estimatedAverage = 0.0M;
        protected decimal overchargesAverage = 0.0M;
        protected decimal totalAverage = 0.0M;
        #endregion
    }
}
