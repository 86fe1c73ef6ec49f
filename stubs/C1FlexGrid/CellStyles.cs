// Stand-in for the commercial Windows Forms grid C1.Win.C1FlexGrid (no package is served): the cell styles.
// Normal paints data cells, Fixed the header cells, Highlight the selected cells. A colour left unset falls
// back to the style's own default (Normal: window colours, Fixed: control colours, Highlight: highlight
// colours); a font left unset falls back to Normal's, and Normal's to the grid's font.
//
// StyleInfo (the designer's text of the styles) is read as entries "Name{Key:Value;Key:Value;}" parted by
// tabs or line breaks. Keys read: ForeColor, BackColor (colour names or "r, g, b"), Font ("Name, 9pt"),
// WordWrap (True/False: text wraps within the column and AutoSizeRows makes room for it). Other keys
// (borders, margins …) are passed over; a style name not known yet is added.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
	public class CellStyleCollection
	{
		private readonly C1FlexGrid _grid;
		private readonly List<CellStyle> _styles = new List<CellStyle>();

		internal CellStyleCollection(C1FlexGrid grid)
		{
			_grid = grid;
			Normal = Add("Normal", null, SystemColors.WindowText, SystemColors.Window);
			Fixed = Add("Fixed", Normal, SystemColors.ControlText, SystemColors.Control);
			Highlight = Add("Highlight", Normal, SystemColors.HighlightText, SystemColors.Highlight);
		}

		public CellStyle Normal { get; private set; }
		public CellStyle Fixed { get; private set; }
		public CellStyle Highlight { get; private set; }

		/// <summary>The style of that name, or null.</summary>
		public CellStyle this[string name]
		{
			get { return _styles.Find(s => s.Name == name); }
		}

		private CellStyle Add(string name, CellStyle parent, Color fore, Color back)
		{
			CellStyle style = new CellStyle(_grid, name, parent, fore, back);
			_styles.Add(style);
			return style;
		}

		internal string Info
		{
			set
			{
				if (value == null)
					return;
				foreach (string entry in value.Split('\t', '\r', '\n'))
				{
					int open = entry.IndexOf('{');
					if (open <= 0)
						continue;
					string name = entry.Substring(0, open).Trim();
					CellStyle style = this[name] ?? Add(name, Normal, Color.Empty, Color.Empty);
					foreach (KeyValuePair<string, string> pair in C1FlexGrid.Pairs(entry.Substring(open + 1).TrimEnd().TrimEnd('}')))
						style.Set(pair.Key, pair.Value);
				}
				_grid.LayoutChanged();
			}
		}
	}

	public class CellStyle
	{
		private static readonly TypeConverter ColorText = TypeDescriptor.GetConverter(typeof(Color));
		private static readonly TypeConverter FontText = TypeDescriptor.GetConverter(typeof(Font));

		private readonly C1FlexGrid _grid;
		private readonly CellStyle _parent;
		private readonly Color _foreDefault, _backDefault;
		private Color _fore = Color.Empty, _back = Color.Empty;
		private Font _font;
		private bool? _wordWrap;

		internal CellStyle(C1FlexGrid grid, string name, CellStyle parent, Color foreDefault, Color backDefault)
		{
			_grid = grid;
			Name = name;
			_parent = parent;
			_foreDefault = foreDefault;
			_backDefault = backDefault;
		}

		internal string Name { get; private set; }

		public Color ForeColor
		{
			get { return !_fore.IsEmpty ? _fore : !_foreDefault.IsEmpty ? _foreDefault : _parent.ForeColor; }
			set
			{
				_fore = value;
				_grid.Invalidate();
			}
		}

		public Color BackColor
		{
			get { return !_back.IsEmpty ? _back : !_backDefault.IsEmpty ? _backDefault : _parent.BackColor; }
			set
			{
				_back = value;
				_grid.Invalidate();
			}
		}

		public Font Font
		{
			get { return _font ?? (_parent != null ? _parent.Font : _grid.Font); }
			set
			{
				_font = value;
				_grid.LayoutChanged();
			}
		}

		internal bool WordWrap
		{
			get { return _wordWrap ?? (_parent != null && _parent.WordWrap); }
		}

		/// <summary>Drops the values set for the given elements, so that their defaults show again.</summary>
		public void Clear(StyleElementFlags elements)
		{
			if ((elements & StyleElementFlags.ForeColor) != 0)
				_fore = Color.Empty;
			if ((elements & StyleElementFlags.BackColor) != 0)
				_back = Color.Empty;
			if ((elements & StyleElementFlags.Font) != 0)
				_font = null;
			_grid.LayoutChanged();
		}

		internal void Set(string key, string value)
		{
			switch (key)
			{
				case "ForeColor":
					_fore = (Color)ColorText.ConvertFromInvariantString(value);
					break;
				case "BackColor":
					_back = (Color)ColorText.ConvertFromInvariantString(value);
					break;
				case "Font":
					_font = (Font)FontText.ConvertFromInvariantString(value);
					break;
				case "WordWrap":
					_wordWrap = bool.Parse(value);
					break;
			}
		}
	}
}
