namespace Cyrodor.Grid
{
	using System.Drawing;

	/// <summary>
	/// The interior of a cell: a solid colour, a hatch of two colours, or no fill.
	/// </summary>
	public class OGBrush
	{
		/// <summary>Brush styles; the values are those of Cyrodor.Grid.BrushStyle.</summary>
		public enum BrushStyle
		{
			CGXBrushSolid = 0,
			CGXBrushTransparent = 1,
			CGXBrushPattern = 2
		}

		/// <summary>Hatch patterns; the native pattern number is the value plus 41.</summary>
		public enum HatchStyle
		{
			Horizontal = 0,
			Vertical = 1,
			ForwardDiagonal = 2,
			BackwardDiagonal = 3,
			Cross = 4,
			DiagonalCross = 5
		}

		protected BrushStyle style;
		protected Color foreColor;
		protected Color backColor;
		protected HatchStyle hatch;

		protected OGBrush()
		{
		}

		/// <summary>A solid brush of one colour.</summary>
		public OGBrush(Color color)
		{
			style = BrushStyle.CGXBrushSolid;
			foreColor = color;
		}

		/// <summary>A hatch of two colours.</summary>
		public OGBrush(HatchStyle hatchStyle, Color fore, Color back)
		{
			style = BrushStyle.CGXBrushPattern;
			hatch = hatchStyle;
			foreColor = fore;
			backColor = back;
		}

		public Cyrodor.Grid.BrushStyle Style { get { return (Cyrodor.Grid.BrushStyle) style; } }
		public Color ForeColor { get { return foreColor; } }
		public Color BackColor { get { return backColor; } }
		public HatchStyle Hatch { get { return hatch; } }
	}
}
