/*
 * Thin wrappers over native grid structures held by raw pointer. OGStylesMap returns the standard,
 * row-header and column-header base styles of a native styles map; it looks each one up by the id
 * the map stores and caches the pointer. OGData exposes a native data object and finds its grid
 * through the module.
 */
namespace Cyrodor.Grid
{
	using System.ComponentModel;
	
	[TypeConverter(typeof(ExpandableObjectConverter))]
	internal partial class OGStylesMap
	{
		public unsafe CGXStyle* StandardStyle()
		{
			// Each base style is looked up once and cached, by the id the native map holds for it.
			if (this.styleStandard == null)
				this.styleStandard = this.GetBaseStyle(this.gxStylesMap->m_wStandardId);
			// A null lookup result is not cached, so the lookup runs again on the next call.
			return this.styleStandard;
		}

		public unsafe CGXStyle* RowHeaderStyle()
		{
			if (this.styleRowHeader == null)
				this.styleRowHeader = this.GetBaseStyle(this.gxStylesMap->m_wRowHeaderId);
			return this.styleRowHeader;
		}

		public unsafe CGXStyle* ColheaderStyle()
		{
			if (this.styleColHeader == null)
				this.styleColHeader = this.GetBaseStyle(this.gxStylesMap->m_wColHeaderId);
			return this.styleColHeader;
		}


		/// <summary>
		/// Neither wrapper frees what it points to, so the native objects must stay alive while the
		/// wrappers are used.
		/// </summary>
		private unsafe CGXStylesMap* gxStylesMap;
		private unsafe CGXStyle* styleColHeader;
		private unsafe CGXStyle* styleRowHeader;
		private unsafe CGXStyle* styleStandard;

		internal unsafe OGStylesMap(CGXStylesMap* stylesMap)
		{
			gxStylesMap = stylesMap;
		}

		private unsafe CGXStyle* GetBaseStyle(ushort id)
		{
			return gxStylesMap->LookupStyle(id);
		}
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	internal class OGData
	{
		[Browsable(false)]
		public unsafe CGXData* GridData
		{
			get
			{
				return this.gxData;
			}
		}

		[Browsable(false)]
		public unsafe CGXGridCore* Grid
		{
			get
			{
				return global::Module.GetGrid(this.gxData);
			}
		}


		private unsafe CGXData* gxData;

		internal unsafe OGData(CGXData* data)
		{
			gxData = data;
		}
	}
}
