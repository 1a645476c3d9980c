/*
 * Wraps Style so that assigning a property also applies it at once to the cell held in pCell_,
 * instead of only recording it in the style. Each overridden setter first stores the value through
 * the base Style, then, if a cell is bound, builds a fresh Style holding just that value, passes
 * it to the cell's OverrideStyle and sets the cell's Dirty flag. With pCell_ null, every setter
 * behaves like the plain Style setter. Only setters are overridden, so reads go through the
 * inherited getters. Format and Places differ: their override also carries the current Value and a
 * Number value type.
 */
using Interop = System.Runtime.InteropServices;

namespace Cyrodor.Grid
{
	#region ImmediateStyle  

	/// <summary>
	/// A Style whose setters forward each assignment to one bound cell as a single-property
	/// override.
	/// </summary>
	internal class ImmediateStyle : Style
	{
		/// <summary>
		/// Cell that receives each override; while null, setters only update this style's own
		/// fields, so binding it later does not replay earlier assignments.
		/// </summary>
		internal Cell pCell_;

		/// <summary>
		/// Every setter below repeats this sequence, so a new overridable Style property needs the
		/// same base-then-override steps to reach the cell.
		/// </summary>
		public override ControlType Control 
		{
			set 
			{
				// The base value is stored first, so this style keeps the value whether or not a
				// cell is bound.
				base.Control = value;
				if (pCell_ != null)
				{
					// A new Style is used instead of this one, so the style handed to the cell
					// holds this single assignment rather than everything set on this style so
					// far.
					Style newStyle = new Style();
					newStyle.Control = value;
					pCell_.OverrideStyle(newStyle);
					// Dirty is set only after OverrideStyle has run, so the flag marks a cell
					// whose style has already changed.
					pCell_.Dirty = true;
				}
			}
		}
		public override string Value 
		{
			set 
			{
				// Value, like the other string properties, is passed on exactly as given, null or
				// empty included; no checking happens here.
				base.Value = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.Value = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override StyleValueType TypeOf 
		{
			set 
			{
				// Changing TypeOf alone does not resend Value, so the cell's existing value is
				// kept under the new type by whatever OverrideStyle does.
				base.TypeOf = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.TypeOf = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override string ChoiceList 
		{
			set 
			{
				base.ChoiceList = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.ChoiceList = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override bool Enabled 
		{

			set 
			{
				base.Enabled = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.Enabled = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override bool ReadOnly 
		{

			set 
			{
				base.ReadOnly = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.ReadOnly = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override MergeCellType MergeCell 
		{
			set 
			{
				base.MergeCell = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.MergeCell = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override HorizontalAlignment HorzAlign 
		{
			set 
			{
				base.HorzAlign = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.HorzAlign = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override VerticalAlignment VertAlign 
		{

			set 
			{
				base.VertAlign = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.VertAlign = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override bool WrapText 
		{

			set 
			{
				base.WrapText = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.WrapText = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override bool AllowEnter 
		{

			set 
			{
				base.AllowEnter = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.AllowEnter = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override bool VerticalScroll 
		{

			set 
			{
				base.VerticalScroll = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.VerticalScroll = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override int MaxLength 
		{
			set 
			{
				// The length is passed on unchecked; zero or negative numbers reach the cell
				// unchanged.
				base.MaxLength = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.MaxLength = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override bool TriState 
		{
			set 
			{
				base.TriState = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.TriState = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override bool FloatCell 
		{

			set 
			{
				base.FloatCell = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.FloatCell = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override bool FloodCell 
		{
			set 
			{
				base.FloodCell = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.FloodCell = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override bool AutoSize 
		{
			set 
			{
				base.AutoSize = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.AutoSize = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}

		/// <summary>
		/// The pointer itself is copied into the override, not the data it points to, so that
		/// memory must stay valid as long as the cell uses it.
		/// </summary>
		public override unsafe void* ItemData 
		{
			set 
			{
				base.ItemData = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.ItemData = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override CellBorders Borders 
		{
			set 
			{
				base.Borders = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.Borders = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override Draw3dFrameType Draw3dFrame 
		{
			set 
			{
				base.Draw3dFrame = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.Draw3dFrame = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override System.Drawing.Color TextColor 
		{
			set 
			{
				base.TextColor = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.TextColor = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override OGFont TextFont 
		{
			set 
			{
				base.TextFont = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.TextFont = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override OGBrush Interior 
		{
			set 
			{
				base.Interior = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.Interior = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override NumericFormat Format 
		{
			set 
			{
				// The new format is stored on this style, but base.TypeOf is not changed here,
				// only the TypeOf sent to the cell.
				base.Format = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					// base.Value reads the value already stored on this style, so the cell gets
					// that value again together with the format; if Value was never set, the
					// inherited getter's result is sent.
					newStyle.Value = base.Value;
					// The override always carries the Number type, whatever TypeOf this style
					// holds; for example, with Value "3.5" and TypeOf text, setting Format sends
					// Value "3.5", TypeOf Number and the new format in one call.
					newStyle.TypeOf = (Cyrodor.Grid.StyleValueType .Number  );
					newStyle.Format = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override int Places 
		{
			set 
			{
				base.Places = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					// Same as Format: the current Value and a Number type travel with the new
					// decimal places, so setting Places to 2 on a style whose Value is "7" sends
					// "7", Number and 2 together.
					newStyle.Value = base.Value;
					newStyle.TypeOf = (Cyrodor.Grid.StyleValueType .Number  );
					newStyle.Places = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override EllipseType EllipseType 
		{
			set 
			{
				base.EllipseType = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.EllipseType = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override bool OnlyNumericValues 
		{

			set 
			{
				base.OnlyNumericValues = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.OnlyNumericValues = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override string ToolTip 
		{
			set 
			{
				base.ToolTip = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.ToolTip = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override int UpperBound 
		{
			set 
			{
				// Neither bound setter compares UpperBound with LowerBound; a lower bound above
				// the upper one is passed on unchanged.
				base.UpperBound = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.UpperBound = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override int LowerBound 
		{
			set 
			{
				base.LowerBound = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.LowerBound = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override bool WrapValue 
		{

			set 
			{
				base.WrapValue = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.WrapValue = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override int InitialValue 
		{
			set 
			{
				// InitialValue is an int, unlike the string Value, and is sent without touching
				// Value or TypeOf.
				base.InitialValue = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.InitialValue = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override string Mask 
		{
			set 
			{
				base.Mask = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.Mask = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override string Prompt 
		{
			set 
			{
				base.Prompt = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.Prompt = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override string ValidMinimum 
		{
			set 
			{
				// ValidMinimum and ValidMaximum are strings, forwarded as given, so any parsing of
				// them happens beyond this class.
				base.ValidMinimum = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.ValidMinimum = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override string ValidMaximum 
		{
			set 
			{
				base.ValidMaximum = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.ValidMaximum = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
		public override string ValidateMessage 
		{
			set 
			{
				// As in every setter, assigning the same value twice still creates a new override
				// and sets Dirty again.
				base.ValidateMessage = value;
				if (pCell_ != null)
				{
					Style newStyle = new Style();
					newStyle.ValidateMessage = value;
					pCell_.OverrideStyle(newStyle);
					pCell_.Dirty = true;
				}
			}
		}
	}

	#endregion
}
