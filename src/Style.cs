/*
 * Wraps a native style through a raw pointer and exposes its attributes as properties. Most
 * attributes pair a stored value with an include bit in the flag word at offset 4. Their getters
 * return the value only when that bit is set and otherwise fall back to the shared default style
 * or to an empty value; their setters either write the value and set the bit themselves or hand
 * the value to a native call. The remaining attributes are user attributes looked up by
 * UserAttributeID. A wrapper made by the internal constructor borrows its native style, while the
 * public constructors and Clone create or copy one and own it, and disposal destroys only an owned
 * style.
 */
namespace Cyrodor.Grid
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class Style: ICloneable, IDisposable
	{
		/// <summary>
		/// Borrows cgxStyle: m_bOwner is false, so Dispose nulls the pointer but never destroys the
		/// native style, which must outlive this wrapper.
		/// </summary>
		internal unsafe Style(CGXStyle* cgxStyle)
		{
			cgxStyle_ = cgxStyle;
			m_bDisposed = false;
			m_bOwner = false;
			// The finalizer only frees a style this object owns, so a wrapper, made per cell while
			// painting, stays off the finalization queue.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// A second call returns at once, because Dispose(bool) checks m_bDisposed first.
		/// </summary>
		public virtual void Dispose()
		{
			Dispose(true);
		}

		internal unsafe CGXStyle* CGXStyle
		{
			get { return cgxStyle_; }
		}


		private unsafe CGXStyle* cgxStyle_;

		private bool m_bDisposed;
		private bool m_bOwner;

		/// <summary>
		/// Built lazily on first use and then shared by every Style. defaultStyle_ is assigned
		/// before SetDefaults runs, so any getter reached while the defaults are being set gets
		/// this same instance instead of building another.
		/// </summary>
		internal static Style GetDefaultStyle()
		{
			if (defaultStyle_ == null)
			{
				defaultStyle_ = new Style();
				defaultStyle_.SetDefaults();	
			}
			return defaultStyle_;
		}

		private static Style defaultStyle_ = null;

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeControl
		{
			get
			{
				// IncludeControl tests bit 3 of the flag word at offset 4, which is the bit the
				// Control setter sets; each Include property below tests its own bit of that word.
				return (*(int*) ((byte*) this.cgxStyle_ + 4) >> 3 & 1) != 0;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeValue
		{
			get
			{
				return (*(int*) ((byte*) this.cgxStyle_ + 4) >> 10 & 1) != 0;
			}
		}

		public virtual unsafe StyleValueType TypeOf
		{
			// Replaces only bits 20 to 22 of the word at offset 28 and keeps the rest. The value
			// is masked to three bits, so 9 is stored as 1 (9 & 7). No include bit is set, and the
			// getter reads the field back with no default fallback.
			set
			{
				*(int*) ((byte*) this.cgxStyle_ + 28) = *(int*) ((byte*) this.cgxStyle_ + 28) & ~(7 << 20) | ((int) value & 7) << 20;
			}
			get
			{
				return (StyleValueType) (*(int*) ((byte*) this.cgxStyle_ + 28) >> 20 & 7);
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeChoiceList
		{
			get
			{
				return (*(int*) ((byte*) this.cgxStyle_ + 4) >> 11 & 1) != 0;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeEnabled
		{
			get
			{
				return (*(int*) ((byte*) this.cgxStyle_ + 4) >> 15 & 1) != 0;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeReadOnly
		{
			get
			{
				return (*(int*) ((byte*) this.cgxStyle_ + 4) >> 2 & 1) != 0;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeMergeCell
		{
			get
			{
				return (*(int*) ((byte*) this.cgxStyle_ + 4) >> 23 & 1) != 0;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeHorzAlign
		{
			get
			{
				return (*(int*) ((byte*) this.cgxStyle_ + 4) & 1) != 0;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeVertAlign
		{
			get
			{
				return (*(int*) ((byte*) this.cgxStyle_ + 4) >> 1 & 1) != 0;
			}
		}


		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeWrapText
		{
			get
			{
				return (*(int*) ((byte*) this.cgxStyle_ + 4) >> 6 & 1) != 0;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeAllowEnter
		{
			get
			{
				return (*(int*) ((byte*) this.cgxStyle_ + 4) >> 7 & 1) != 0;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeVerticalScroll
		{
			get
			{
				return (*(int*) ((byte*) this.cgxStyle_ + 4) >> 12 & 1) != 0;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeMaxLength
		{
			get
			{
				return (*(int*) ((byte*) this.cgxStyle_ + 4) >> 13 & 1) != 0;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeTriState
		{
			get
			{
				// Reads bit 0 of the 16-bit half at offset 6, which on a little-endian layout is
				// bit 16 of the flag word, the bit that TriState's SetBool(16) sets.
				return (*(ushort*) ((byte*) this.cgxStyle_ + 6) & 1) != 0;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeFloatCell
		{
			get
			{
				return (*(int*) ((byte*) this.cgxStyle_ + 4) >> 22 & 1) != 0;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeFloodCell
		{
			get
			{
				return (*(int*) ((byte*) this.cgxStyle_ + 4) >> 21 & 1) != 0;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeAutoSize
		{
			get
			{
				return (*(int*) ((byte*) this.cgxStyle_ + 4) >> 19 & 1) != 0;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeItemData
		{
			get
			{
				return (*(int*) ((byte*) this.cgxStyle_ + 4) >> 20 & 1) != 0;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeBorders
		{
			get
			{
				return (*(int*) ((byte*) this.cgxStyle_ + 4) >> 8 & 1) != 0;
			}
		}


		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeDraw3dFrame
		{
			get
			{
				return (*(int*) ((byte*) this.cgxStyle_ + 4) >> 17 & 1) != 0;
			}
		}

		public virtual unsafe Color TextColor
		{
			get
			{
				// When the text colour is unset, the shared default is returned. Otherwise the two
				// bits at 18 and 19 of m_nBits go to CGXBrush.ToRGB together with m_clrText, and
				// the Win32 colour that comes back is converted to a Color.
				if (!this.IncludeTextColor)
					return GetDefaultStyle().TextColor;
				uint bits = this.cgxStyle_->m_nBits;
				return ColorTranslator.FromWin32((int) global::CGXBrush.ToRGB(bits >> 18 & 3, this.cgxStyle_->m_clrText));
			}
			set
			{
				// ColorTranslator.ToWin32 keeps only red, green and blue, so a translucent Color
				// is stored opaque.
				global::Module.SetTextColor(this.cgxStyle_, (uint) ColorTranslator.ToWin32(value));
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeTextColor
		{
			get
			{
				return (*(int*) ((byte*) this.cgxStyle_ + 4) >> 5 & 1) != 0;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeTextFont
		{
			get
			{
				return (*(int*) ((byte*) this.cgxStyle_ + 4) >> 9 & 1) != 0;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeInterior
		{
			get
			{
				return (*(int*) ((byte*) this.cgxStyle_ + 4) >> 4 & 1) != 0;
			}
		}

		public virtual unsafe NumericFormat Format
		{
			// Keeps the other bits of the word at offset 36 and replaces bits 0 to 4 with the
			// value masked to 31, so 33 is stored as 1. Bit 24 of the flag word is then set to
			// record the format.
			set
			{
				*(int*) ((byte*) this.cgxStyle_ + 36) = *(int*) ((byte*) this.cgxStyle_ + 36) & ~31 | (int) value & 31;
				*(int*) ((byte*) this.cgxStyle_ + 4) |= 1 << 24;
			}
			get
			{
				return this.IncludeFormat ? (NumericFormat) (*(int*) ((byte*) this.cgxStyle_ + 36) & 31) : GetDefaultStyle().Format;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludeFormat
		{
			get
			{
				// Tests bit 0 of byte 7, which on a little-endian layout is bit 24 of the flag
				// word, the bit the Format setter sets.
				return (*((byte*) this.cgxStyle_ + 7) & 1) != 0;
			}
		}

		public virtual unsafe int Places
		{
			// value & 15 is shifted into bits 5 to 8 of the word at offset 36. Places = 2 stores
			// 64 there, 17 wraps to 1 and -1 becomes 15. Bit 25 of the flag word then records
			// Places as set.
			set
			{
				*(int*) ((byte*) this.cgxStyle_ + 36) = *(int*) ((byte*) this.cgxStyle_ + 36) & ~(15 << 5) | (value & 15) << 5;
				*(int*) ((byte*) this.cgxStyle_ + 4) |= 1 << 25;
			}
			get
			{
				// The shift and mask undo the setter without touching the format bits: a word
				// holding 67 (format 3 plus 64) gives 67 >> 5 & 15 = 2.
				return this.IncludePlaces ? *(int*) ((byte*) this.cgxStyle_ + 36) >> 5 & 15 : GetDefaultStyle().Places;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public unsafe bool IncludePlaces
		{
			get
			{
				return (*(int*) ((byte*) this.cgxStyle_ + 4) >> 25 & 1) != 0;
			}
		}

		/// <summary>
		/// The id is narrowed to ushort, and any nonzero native result counts as true.
		/// </summary>
		public unsafe bool get_IncludeUserAttribute(UserAttributeID id)
		{
			return global::Module.GetIncludeUserAttribute(this.cgxStyle_, (ushort) id) != 0;
		}

		public unsafe void set_IncludeUserAttribute(UserAttributeID id, bool b)
		{
			global::Module.SetIncludeUserAttribute(this.cgxStyle_, (ushort) id, b ? 1 : 0);
		}

		/// <summary>
		/// These setter-only properties write user attributes directly; bools are stored as 1 or 0
		/// and ints as given.
		/// </summary>
		public virtual unsafe bool OnlyNumericValues
		{
			set
			{
				global::Module.SetUserAttribute(this.cgxStyle_, (ushort) UserAttributeID.NUMERICVALUE, value ? 1 : 0);
			}
		}

		public virtual unsafe int UpperBound
		{
			set
			{
				global::Module.SetUserAttribute(this.cgxStyle_, (ushort) UserAttributeID.SPINBOUND_MAX, value);
			}
		}

		public virtual unsafe int LowerBound
		{
			set
			{
				global::Module.SetUserAttribute(this.cgxStyle_, (ushort) UserAttributeID.SPINBOUND_MIN, value);
			}
		}

		public virtual unsafe bool WrapValue
		{
			set
			{
				global::Module.SetUserAttribute(this.cgxStyle_, (ushort) UserAttributeID.SPINBOUND_WRAP, value ? 1 : 0);
			}
		}

		public virtual unsafe int InitialValue
		{
			set
			{
				global::Module.SetUserAttribute(this.cgxStyle_, (ushort) UserAttributeID.SPINSTART, value);
			}
		}

		[Browsable(false)]
		public unsafe int CustomControlHandle
		{
			// Returns 0 when no control is included or its id is below 60000, and the id itself
			// otherwise, so 60000 and 60005 come back unchanged while 5 gives 0.
			get
			{
				int controlId = 0;
				if (this.IncludeControl)
					controlId = this.cgxStyle_->m_nControl;
				if (controlId < 60000)
					return 0;
				return controlId;
			}
		}

		/// <summary>
		/// Goes through the copy constructor, so the clone owns a separate native style and can be
		/// disposed on its own.
		/// </summary>
		public virtual object Clone()
		{
			return new Style(this);
		}
	
		/// <summary>An empty style that owns its native style.</summary>
		public unsafe Style()
		{
			cgxStyle_ = global::CGXStyle.Create();
			// Owning styles stay on the finalization queue, so their native style is still
			// destroyed by the finalizer if Dispose is never called.
			m_bOwner = true;
		}
		/// <summary>A copy of src that owns its own native style.</summary>
		public unsafe Style(Style src)
		{
			// src must not have been disposed, because its native pointer is null after Dispose.
			cgxStyle_ = global::CGXStyle.Clone(src.cgxStyle_);
			m_bOwner = true;
		}

		~Style()
		{
			// Only owning styles reach this, since the borrowing constructor suppresses
			// finalization.
			Dispose(false);
		}
		/// <summary>Gives the shared default style the values the getters fall back to.</summary>
		internal void SetDefaults()
		{
			// Each setter touches only its own attribute, so the order does not matter. These are
			// the values other styles' getters return for attributes they do not include; for
			// example, Places = 0 still sets bit 25.
			this.Format = NumericFormat.Default;
			this.Places = 0;
			this.Control = ControlType.TextBox;
			this.Enabled = true;
			this.ReadOnly = false;
			this.MergeCell = MergeCellType.Disabled;
			this.HorzAlign = HorizontalAlignment.Left;
			this.VertAlign = VerticalAlignment.Top;
			this.WrapText = true;
			this.AllowEnter = false;
			this.VerticalScroll = true;
			this.MaxLength = 0;
			this.TriState = false;
			this.FloatCell = true;
			this.FloodCell = true;
			this.AutoSize = false;
			this.Draw3dFrame = Draw3dFrameType.Normal;
			this.TextColor = SystemColors.WindowText;
			this.Interior = new OGBrush(SystemColors.Window);
			this.TextFont = new OGFont();
		}

		/// <summary>The bool attribute n: its value is bit n of the word at offset 40.</summary>
		private unsafe bool GetBool(int n)
		{
			return (*(int*) ((byte*) this.cgxStyle_ + 40) >> n & 1) != 0;
		}

		/// <summary>Sets the bool attribute n and marks it as set (bit n of the flag word).</summary>
		private unsafe void SetBool(int n, bool b)
		{
			// Clears bit n of the value word at offset 40, then ORs in the new bit, so other bools
			// are kept. SetBool(6, true) on a word of 0 leaves 64 there and also sets bit 6 of the
			// flag word. Bool attributes use the same bit number in both words, which is why the
			// Include getters and GetBool take the same n.
			int* word = (int*) ((byte*) this.cgxStyle_ + 40);
			*word = *word & ~(1 << n) | (b ? 1 << n : 0);
			*(int*) ((byte*) this.cgxStyle_ + 4) |= 1 << n;
		}

		/// <summary>A numeric user attribute, 0 when it is not set.</summary>
		private unsafe int GetUserNumber(UserAttributeID id)
		{
			int n;
			// TryParse leaves n at 0 when the attribute is missing or not an integer, so "12"
			// gives 12 and "abc" gives 0.
			int.TryParse(global::CGXStyle.GetUserAttribute(this.cgxStyle_, (ushort) id), out n);
			return n;
		}
		/// <summary>Frees the native style if this object owns it.</summary>
		protected virtual unsafe void Dispose(bool disposing)
		{
			// Only the first call does any work. Only an owned native style is destroyed; a
			// borrowed one is left to its owner.
			if (m_bDisposed)
				return;
			m_bDisposed = true;
			if (m_bOwner)
				global::CGXStyle.Destroy(cgxStyle_);
			// After this, no property may be used, because every one of them dereferences
			// cgxStyle_.
			cgxStyle_ = null;
		}
		internal void __dtor()
		{
			Dispose();
		}
		public virtual unsafe ControlType Control
		{
			// The control id is narrowed to ushort on set, and bit 3 of the flag word records it
			// as set.
			get { return this.IncludeControl ? (ControlType) this.cgxStyle_->m_nControl : GetDefaultStyle().Control; }
			set
			{
				this.cgxStyle_->m_nControl = (ushort) value;
				*(int*) ((byte*) this.cgxStyle_ + 4) |= 1 << 3;
			}
		}
		/// <summary>The value of the cell, as text.</summary>
		public virtual unsafe string Value
		{
			// Unlike most getters, Value and ChoiceList read as an empty string when unset rather
			// than taking the default style's value.
			get { return this.IncludeValue ? global::CGXStyle.GetValue(this.cgxStyle_) : string.Empty; }
			set
			{
				// fixed pins the string's characters for the length of the native call and passes
				// them as UTF-16 code units.
				fixed (char* p = value)
					global::Module.op_Assign(this.cgxStyle_, (ushort*)p);
			}
		}
		public virtual unsafe string ChoiceList
		{
			get { return this.IncludeChoiceList ? ATL.CSimpleStringW.ToString(&this.cgxStyle_->m_sChoiceList) : string.Empty; }
			set
			{
				// The temporary native string exists only across the setter call and is destroyed
				// right after it.
				ATL.CSimpleStringW s;
				ATL.CSimpleStringW.Init(&s);
				ATL.CSimpleStringW.Set(&s, value);
				global::Module.__clrcall_old_SetChoiceList(this.cgxStyle_, (ATL.CStringW*) &s);
				ATL.CSimpleStringW.Destroy(&s);
			}
		}
		public virtual unsafe bool Enabled
		{
			get { return this.IncludeEnabled ? this.GetBool(15) : GetDefaultStyle().Enabled; }
			// Read through GetBool(15), but written by a native call rather than by SetBool.
			set { global::Module.__clrcall_old_SetEnabled(this.cgxStyle_, value ? 1 : 0); }
		}
		public virtual unsafe bool ReadOnly
		{
			get { return this.IncludeReadOnly ? this.GetBool(2) : GetDefaultStyle().ReadOnly; }
			set { this.SetBool(2, value); }
		}
		public virtual unsafe MergeCellType MergeCell
		{
			// Bit 23 of the flag word records the merge setting as set.
			get { return this.IncludeMergeCell ? (MergeCellType) this.cgxStyle_->m_nMergeCell : GetDefaultStyle().MergeCell; }
			set
			{
				this.cgxStyle_->m_nMergeCell = (int) value;
				*(int*) ((byte*) this.cgxStyle_ + 4) |= 1 << 23;
			}
		}
		public virtual unsafe HorizontalAlignment HorzAlign
		{
			// The alignment enums are cast to and from uint for the native getter and setter.
			get { return this.IncludeHorzAlign ? (HorizontalAlignment) global::Module.__clrcall_old_GetAlignment(this.cgxStyle_) : GetDefaultStyle().HorzAlign; }
			set { global::Module.__clrcall_old_SetAlignment(this.cgxStyle_, (uint) value); }
		}
		public virtual unsafe VerticalAlignment VertAlign
		{
			get { return this.IncludeVertAlign ? (VerticalAlignment) global::Module.__clrcall_old_GetVerticalAlignment(this.cgxStyle_) : GetDefaultStyle().VertAlign; }
			set { global::Module.__clrcall_old_SetVerticalAlignment(this.cgxStyle_, (uint) value); }
		}
		public virtual unsafe bool WrapText
		{
			get { return this.IncludeWrapText ? this.GetBool(6) : GetDefaultStyle().WrapText; }
			set { this.SetBool(6, value); }
		}
		public virtual unsafe bool AllowEnter
		{
			get { return this.IncludeAllowEnter ? this.GetBool(7) : GetDefaultStyle().AllowEnter; }
			set { this.SetBool(7, value); }
		}
		public virtual unsafe bool VerticalScroll
		{
			get { return this.IncludeVerticalScroll ? this.GetBool(12) : GetDefaultStyle().VerticalScroll; }
			set { this.SetBool(12, value); }
		}
		public virtual unsafe int MaxLength
		{
			get { return this.IncludeMaxLength ? this.cgxStyle_->m_nMaxLength : GetDefaultStyle().MaxLength; }
			set
			{
				this.cgxStyle_->m_nMaxLength = value;
				*(int*) ((byte*) this.cgxStyle_ + 4) |= 1 << 13;
			}
		}
		public virtual unsafe bool TriState
		{
			get { return this.IncludeTriState ? this.GetBool(16) : GetDefaultStyle().TriState; }
			set { this.SetBool(16, value); }
		}
		public virtual unsafe bool FloatCell
		{
			get { return this.IncludeFloatCell ? this.GetBool(22) : GetDefaultStyle().FloatCell; }
			set { this.SetBool(22, value); }
		}
		public virtual unsafe bool FloodCell
		{
			get { return this.IncludeFloodCell ? this.GetBool(21) : GetDefaultStyle().FloodCell; }
			set { this.SetBool(21, value); }
		}
		public virtual unsafe bool AutoSize
		{
			get { return this.IncludeAutoSize ? this.GetBool(19) : GetDefaultStyle().AutoSize; }
			set { this.SetBool(19, value); }
		}
		public virtual unsafe void* ItemData
		{
			// No default fallback here: an unset style gives null.
			get { return this.IncludeItemData ? this.cgxStyle_->m_pItemData : null; }
			set
			{
				this.cgxStyle_->m_pItemData = value;
				*(int*) ((byte*) this.cgxStyle_ + 4) |= 1 << 20;
			}
		}
		public virtual unsafe CellBorders Borders
		{
			// CellBorders carries no attributes of its own, so a style only records whether it has
			// borders.
			get { return this.IncludeBorders ? new CellBorders() : null; }
			// A null value clears bit 8 and any other instance sets it; the instance itself is not
			// stored.
			set
			{
				if (value != null)
					*(int*) ((byte*) this.cgxStyle_ + 4) |= 1 << 8;
				else
					*(int*) ((byte*) this.cgxStyle_ + 4) &= ~(1 << 8);
			}
		}
		public virtual unsafe Draw3dFrameType Draw3dFrame
		{
			get { return this.IncludeDraw3dFrame ? (Draw3dFrameType) this.cgxStyle_->m_nDraw3dFrame : GetDefaultStyle().Draw3dFrame; }
			set
			{
				this.cgxStyle_->m_nDraw3dFrame = (int) value;
				*(int*) ((byte*) this.cgxStyle_ + 4) |= 1 << 17;
			}
		}
		public virtual unsafe OGFont TextFont
		{
			get
			{
				// Copies the native font into a local and wraps it in a new OGFont on each read.
				if (!this.IncludeTextFont)
					return GetDefaultStyle().TextFont;
				global::CGXFont font;
				global::Module.__clrcall_old_GetFont(this.cgxStyle_, &font);
				return new Cyrodor.Grid._reversemarshal.OGFont(&font);
			}
			set
			{
				// Only the attributes set in the OGFont are carried over.
				global::CGXFont font;
				// Starts from a freshly initialised font, so attributes left null in value are not
				// taken from the style's current font. A size of 12 and an orientation of 90
				// become height 12 and orientation 900.
				global::CGXFont.Init(&font);
				if (value.bold.HasValue)
					global::Module.__clrcall_old_SetBold(&font, value.bold.Value ? 1 : 0);
				if (value.italic.HasValue)
					global::Module.__clrcall_old_SetItalic(&font, value.italic.Value ? 1 : 0);
				if (value.underline.HasValue)
					global::Module.__clrcall_old_SetUnderline(&font, value.underline.Value ? 1 : 0);
				if (value.strikeOut.HasValue)
					global::Module.__clrcall_old_SetStrikeOut(&font, value.strikeOut.Value ? 1 : 0);
				if (value.orientation.HasValue)
					global::Module.__clrcall_old_SetOrientation(&font, value.orientation.Value * 10);
				if (value.size.HasValue)
					global::Module.__clrcall_old_SetHeight(&font, value.size.Value);
				if (value.faceName != null)
					fixed (char* face = value.faceName)
						global::Module.__clrcall_old_SetFaceName(&font, (ushort*) face);
				// CGXFont.Index turns the font into the index kept in m_nFont, and bit 9 then
				// marks the font as set.
				this.cgxStyle_->m_nFont = global::CGXFont.Index(&font);
				*(int*) ((byte*) this.cgxStyle_ + 4) |= 1 << 9;
			}
		}
		public virtual unsafe OGBrush Interior
		{
			// A new OGBrush is built over the native brush field on each read.
			get { return this.IncludeInterior ? new Cyrodor.Grid._reversemarshal.OGBrush(&this.cgxStyle_->m_brInterior) : GetDefaultStyle().Interior; }
			set
			{
				// Module.op_Assign copies the OGBrush into the native brush field, and bit 4 then
				// marks the interior as set.
				global::Module.op_Assign((Cyrodor.Grid._marshal.CGXBrush*) &this.cgxStyle_->m_brInterior, value);
				*(int*) ((byte*) this.cgxStyle_ + 4) |= 1 << 4;
			}
		}
		public virtual unsafe EllipseType EllipseType
		{
			// No include check: an unset or non-numeric attribute reads as 0 through
			// GetUserNumber.
			get { return (EllipseType) this.GetUserNumber(UserAttributeID.ELLIPSISTYPE); }
			set { global::Module.SetUserAttribute(this.cgxStyle_, (ushort) UserAttributeID.ELLIPSISTYPE, (int) value); }
		}
		public virtual unsafe string ToolTip
		{
			// ?? turns a null lookup into an empty string; Mask, Prompt and the validation strings
			// below do the same.
			get { return global::CGXStyle.GetUserAttribute(this.cgxStyle_, (ushort) UserAttributeID.NMTTDISPINFOW) ?? string.Empty; }
			set { global::CGXStyle.SetUserAttribute(this.cgxStyle_, (ushort) UserAttributeID.NMTTDISPINFOW, value); }
		}
		public virtual unsafe string Mask
		{
			get { return global::CGXStyle.GetUserAttribute(this.cgxStyle_, (ushort) UserAttributeID.INPUTMASK) ?? string.Empty; }
			set { global::CGXStyle.SetUserAttribute(this.cgxStyle_, (ushort) UserAttributeID.INPUTMASK, value); }
		}
		public virtual unsafe string Prompt
		{
			get { return global::CGXStyle.GetUserAttribute(this.cgxStyle_, (ushort) UserAttributeID.INPUTPROMPT) ?? string.Empty; }
			set { global::CGXStyle.SetUserAttribute(this.cgxStyle_, (ushort) UserAttributeID.INPUTPROMPT, value); }
		}
		public virtual unsafe string ValidMinimum
		{
			get { return global::CGXStyle.GetUserAttribute(this.cgxStyle_, (ushort) UserAttributeID.VALID_MIN) ?? string.Empty; }
			set { global::CGXStyle.SetUserAttribute(this.cgxStyle_, (ushort) UserAttributeID.VALID_MIN, value); }
		}
		public virtual unsafe string ValidMaximum
		{
			get { return global::CGXStyle.GetUserAttribute(this.cgxStyle_, (ushort) UserAttributeID.VALID_MAX) ?? string.Empty; }
			set { global::CGXStyle.SetUserAttribute(this.cgxStyle_, (ushort) UserAttributeID.VALID_MAX, value); }
		}
		public virtual unsafe string ValidateMessage
		{
			get { return global::CGXStyle.GetUserAttribute(this.cgxStyle_, (ushort) UserAttributeID.VALID_MSG) ?? string.Empty; }
			set { global::CGXStyle.SetUserAttribute(this.cgxStyle_, (ushort) UserAttributeID.VALID_MSG, value); }
		}
	}
}
