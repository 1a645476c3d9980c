namespace Cyrodor.Grid
{
	using System.Drawing;

	/// <summary>
	/// The font of a cell. Only the attributes that were set are carried by a style.
	/// </summary>
	public class OGFont
	{
		internal bool? bold;
		internal bool? italic;
		internal bool? underline;
		internal bool? strikeOut;
		internal int? orientation;
		internal int? size;
		internal string faceName;

		public OGFont()
		{
		}

		public void SetBold(bool b) { bold = b; }
		public void SetItalic(bool b) { italic = b; }
		public void SetUnderLine(bool b) { underline = b; }
		public void SetStrikeOut(bool b) { strikeOut = b; }
		public void SetOrientation(int n) { orientation = n; }
		public void SetSize(int n) { size = n; }
		public void SetFaceName(string s) { faceName = s; }

		/// <summary>The GDI+ font for these attributes; unset ones come from the default font.</summary>
		public Font GetGdiPlusFont()
		{
			FontStyle fs = (bold == true ? FontStyle.Bold : 0) | (italic == true ? FontStyle.Italic : 0)
				| (underline == true ? FontStyle.Underline : 0) | (strikeOut == true ? FontStyle.Strikeout : 0);
			Font def = System.Windows.Forms.Control.DefaultFont;
			return new Font(faceName ?? def.FontFamily.Name, size ?? def.SizeInPoints, fs);
		}
	}
}
