/*
 * Mutable record that ties a cost center number and id to a company, an order detail, an invoice,
 * and a day and month limit. Each property reads and writes its protected backing field with no
 * checks, so a subclass can also reach the fields directly.
 */
namespace SupplyTrack.Objects
{
    public class CostCenterXFiscalYear
    {
        #region Atributtes

            /// <summary>
            /// Every integer field starts at -1 rather than zero, so a value never assigned can be
            /// told apart from a real identifier or limit of zero.
            /// </summary>
            protected int idCostCenter = -1;
            protected int limitDay = -1;
            protected int limitMonth = -1;
            protected int idCompany = -1;
            protected int idOrderDetail = -1;
            protected int idInvoice = -1;
            /// <summary>
            /// Starts empty rather than null, so reading CostCenterNumber before it is assigned
            /// gives an empty string.
            /// </summary>
            protected string costCenterNumber = string.Empty;

        #endregion Atributtes

        #region Properties

            public int IdInvoice
            {
                get { return idInvoice; }
                set { idInvoice = value; }
            }

            public int IdOrderDetail
            {
                get { return idOrderDetail; }
                set { idOrderDetail = value; }
            }

            public int IdCostCenter
            {
                get { return idCostCenter; }
                set { idCostCenter = value; }
            }
            public int LimitDay
            {
                get { return limitDay; }
                set { limitDay = value; }
            }
            public int LimitMonth
            {
                get { return limitMonth; }
                set { limitMonth = value; }
            }
            public int IdCompany
            {
                get { return idCompany; }
                set { idCompany = value; }
            }
            public string CostCenterNumber
            {
                get { return costCenterNumber; }
                set { costCenterNumber = value; }
            }

        #endregion Properties
    }
}
