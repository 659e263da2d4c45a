using System;

namespace SupplyTrack.Objects
{
	
	[Serializable()]
	public class CarrierPerformance
	{
			
            public int Indicator { get { return indicator; } set { indicator = value; } }
			/// <summary>
			/// 1 property holds decimal value.
			/// </summary>
            public decimal January { get { return january; } set { january = value; } }
			/// <summary>
			/// 2 property holds decimal value.
			/// </summary>
            public decimal February { get { return february; } set { february = value; } }
			/// <summary>
			/// 3 property holds decimal value.
			/// </summary>
            public decimal March { get { return march; } set { march = value; } }
			/// <summary>
			/// 4 property holds decimal value.
			/// </summary>
            public decimal April { get { return april; } set { april = value; } }
			/// <summary>
			/// 5 property holds decimal value.
			/// </summary>
            public decimal May { get { return may; } set { may = value; } }
			/// <summary>
			/// 6 property holds decimal value.
			/// </summary>
            public decimal June { get { return jun; } set { jun = value; } }
			/// <summary>
			/// 7 property holds decimal value.
			/// </summary>
            public decimal July { get { return jul; } set { jul = value; } }
			/// <summary>
			/// 8 property holds decimal value.
			/// </summary>
            public decimal August { get { return august; } set { august = value; } }
			/// <summary>
			/// 9 property holds decimal value.
			/// </summary>
            public decimal September { get { return september; } set { september = value; } }
			/// <summary>
			/// 10 property holds decimal value.
			/// </summary>
            public decimal October { get { return october; } set { october = value; } }
			/// <summary>
			/// 11 property holds decimal value.
			/// </summary>
            public decimal November { get { return november; } set { november = value; } }
			/// <summary>
			/// 12 property holds decimal value.
			/// </summary>
            public decimal December { get { return december; } set { december = value; } }

			#region Private members holding the field values.
			
			protected int indicator= -1;
			/// <summary>
			/// 1 field holds decimal value.
			/// </summary>
			protected decimal january = 0;
			/// <summary>
			/// 2 field holds decimal value.
			/// </summary>
			protected decimal february = 0;
			/// <summary>
			/// 3 field holds decimal value.
			/// </summary>
			protected decimal march = 0;
			/// <summary>
			/// 4 field holds decimal value.
			/// </summary>
			protected decimal april = 0;
			/// <summary>
			/// 5 field holds decimal value.
			/// </summary>
			protected decimal may = 0;
			/// <summary>
			/// 6 field holds decimal value.
			/// </summary>
			protected decimal jun = 0;
			/// <summary>
			/// 7 field holds decimal value.
			/// </summary>
			protected decimal jul = 0;
			/// <summary>
			/// 8 field holds decimal value.
			/// </summary>
			protected decimal august = 0;
			/// <summary>
			/// 9 field holds decimal value.
			/// </summary>
			protected decimal september = 0;
			/// <summary>
			/// 10 field holds decimal value.
			/// </summary>
			protected decimal october = 0;
			/// <summary>
			/// 11 field holds decimal value.
			/// </summary>
			protected decimal november = 0;
			/// <summary>
			/// 12 field holds decimal value.
			/// </summary>
			protected decimal december = 0;
			#endregion
	}
}
