/*
 * Builds the splitter's stylesheet text on demand from fixed rules plus six image URLs held in
 * public static fields. The panel rules for the left, right, top and bottom header, content and
 * footer sections share border-box sizing, a white background and auto overflow. Divider, dotted
 * resize bar and collapse button rules follow.
 */
using System.Web;

namespace DrameTec.Splitter2
{
	internal class Style
	{
		private static string _style;
		
		/// <summary>
		/// Rebuilt on every read; nothing is cached.
		/// </summary>
		public static string GetStyle
		{
			get
			{
				// Each read concatenates the current URL field values, so they need to be assigned
				// before the text is requested; a null field leaves an empty url().
				return " .ob_spl_panel{box-sizing:border-box;-moz-box-sizing:border-box;border:0px solid gray;} " +
					" .ob_spl_leftpanelheader{box-sizing:border-box;-moz-box-sizing:border-box;background-color:white;overflow:auto;}" +
					" .ob_spl_leftpanelcontent{box-sizing:border-box;-moz-box-sizing:border-box;background-color:white;overflow:auto;}" +
					" .ob_spl_leftpanelfooter{box-sizing:border-box;-moz-box-sizing:border-box;background-color:white;overflow:auto;}" +
					" .ob_spl_rightpanelheader{box-sizing:border-box;-moz-box-sizing:border-box;background-color:white;overflow:auto;}" +
					" .ob_spl_rightpanelcontent{box-sizing:border-box;-moz-box-sizing:border-box;background-color:white;overflow:auto;}" +
					" .ob_spl_rightpanelfooter{box-sizing:border-box;-moz-box-sizing:border-box;background-color:white;overflow:auto;}" +
					
					" .ob_spl_toppanelheader{box-sizing:border-box;-moz-box-sizing:border-box;background-color:white;overflow:auto;}" +
					" .ob_spl_toppanelcontent{box-sizing:border-box;-moz-box-sizing:border-box;background-color:white;overflow:auto;}" +
					" .ob_spl_toppanelfooter{box-sizing:border-box;-moz-box-sizing:border-box;background-color:white;overflow:auto;}" +
					" .ob_spl_bottompanelheader{box-sizing:border-box;-moz-box-sizing:border-box;background-color:white;overflow:auto;}" +
					" .ob_spl_bottompanelcontent{box-sizing:border-box;-moz-box-sizing:border-box;background-color:white;overflow:auto;}" +
					" .ob_spl_bottompanelfooter{box-sizing:border-box;-moz-box-sizing:border-box;background-color:white;overflow:auto;}" +

					" .ob_spl_dividervertical{width:8px;height:8px;font-size:1px;background-image:url(" + dividerVertical + ");}" +
					" .ob_spl_dividerhorizontal{width:8px;height:8px;font-size:1px;background-image:url(" + dividerHorizontal + ");}" +
					" .ob_spl_resizebarvertical{border-left:1px dotted black;}" +
					" .ob_spl_resizebarhorizontal{border-top:1px dotted black;}" +

					".ob_spl_collapseleft{width:8px;height:16px;cursor:pointer;z-index:101;text-align:center;background-image:url(" + arrow_left + ");background-repeat:no-repeat;background-position:center center;border:0px;}" +
					".ob_spl_collapseright{width:8px;height:16px;cursor:pointer;z-index:101;background-image:url(" + arrow_right + ");background-repeat:no-repeat;background-position:center center;border:0px;}" +

					".ob_spl_collapsetop{width:16px;height:8px;cursor:pointer;z-index:101;background-image:url(" + arrow_top + ");background-repeat:no-repeat;background-position:center center;border:0px;}" +
					".ob_spl_collapsebottom{width:16px;height:8px;cursor:pointer;z-index:101;background-image:url(" + arrow_bottom + ");background-repeat:no-repeat;background-position:center center;border:0px;}";
			}
		}

		/// <summary>
		/// Image URLs spliced into the divider and collapse rules; left and right arrows sit in 8
		/// by 16 pixel buttons, top and bottom arrows in 16 by 8 pixel buttons.
		/// </summary>
		public static string arrow_left;
		public static string arrow_right;
		public static string arrow_top;
		public static string arrow_bottom;
		public static string dividerHorizontal;
		public static string dividerVertical;

	}
}
