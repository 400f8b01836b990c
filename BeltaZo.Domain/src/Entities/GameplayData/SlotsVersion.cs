/*
 * Holds one slot machine version's settings as a protobuf contract and derives reel layout and
 * display names from its string fields. The StartTime setter stores every value as UTC.
 * ColumnHeights, a space-separated list of per-column heights, feeds GetRows, GetColumns and
 * GetColumnHeight, which fall back to defaults when it is empty. TrimmedName and AnalyticsName are
 * built lazily from Name and cached in non-serialized fields. MakeCopy duplicates a version and
 * copies each symbol entry on its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Utilities;
using ProtoBuf;
using BeltaZo.Domain.Entities.Slots;

namespace BeltaZo.Domain.Entities.GameplayData
{
	[ProtoContract]
	public class SlotsVersion
	{
		[ProtoMember(1)]
		public int Id;
		DateTime _startTime;
		[ProtoMember(2)]
		public DateTime StartTime
		{
			get { return _startTime; }
			// Local times are converted to UTC first; any other kind, including Unspecified, is
			// relabeled as UTC without shifting the clock value.
			set
			{
				//Ensure that the DateTime is defined as 'Utc'
				if (value.Kind == DateTimeKind.Local)
				{
					_startTime = DateTime.SpecifyKind(value.ToUniversalTime(), DateTimeKind.Utc);
				}
				else
				{
					_startTime = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			}
		}
		[ProtoMember(3)]
		public string Name;
		[ProtoMember(4)]
		public string InternalName;

		[ProtoMember(5)]
		public int VersionId;

		[ProtoMember(6)]
		public int CharmId;

		[ProtoMember(7)]
		public CardTypes CardType;
		[ProtoMember(15)]
		public SlotsRandomSpinMode RandomSpin { get; set; }
		[ProtoMember(18)]
		public SlotsLineAmount LineAmount { get; set; }
		[ProtoMember(19)]
		public int ReferenceId { get; set; }

		[ProtoMember(30)]
		public double RTPScale { get; set; }
		[ProtoMember(31)]
		public double SpecialRTPScale { get; set; }

		[ProtoMember(111)]
		public string	ColumnHeights { get; set; }
		[ProtoMember(112)]
		public string	ReelPrefab { get; set; }
		[ProtoMember(113)]
		public float	ReelSpinTime { get; set; }
		[ProtoMember(114)]
		public int		FirstReelMinDistance { get; set; }
		[ProtoMember(115)]
		public int		FirstReelMaxDistance { get; set; }
		[ProtoMember(116)]
		public int		LaterReelMinDistance { get; set; }
		[ProtoMember(117)]
		public int		LaterReelMaxDistance { get; set; }
		[ProtoMember(118)]
		public float	ReelBounceTime { get; set; }
		[ProtoMember(119)]
		public float	ReelBounceScale { get; set; }
		[ProtoMember(120)]
		public float	ReelBouncePower { get; set; }
		[ProtoMember(121)]
		public List<SlotsSymbolData> SymbolData { get; set; }
		[ProtoMember(122)]
		public int		MinBetTier { get; set; }
		[ProtoMember(125)]
		public SlotsCraftExtraData ExtraData;

		[ProtoMember(126)]
		public bool		IsFreeSpins { get; set; }

		public SlotsSymbolData GetSymbolDataById(int symbolId)
		{
			if (SymbolData == null) return null;
			return SymbolData.FirstOrDefault(x => x.SymbolId == symbolId);
		}
		public List<SlotsSymbolData> GetAllSymbolsWithID(int symbolId)
		{
			if (SymbolData == null) return null;
			return SymbolData.Where(x => x.SymbolId == symbolId).ToList();
		}
		[NonSerialized]
		string _trimmedName;
		public string TrimmedName {
			get {
				// The cache is rebuilt whenever it is empty, so a result that trims to empty is
				// recomputed on every read; "Gold Rush - Deluxe" yields "Gold Rush".
				if (string.IsNullOrEmpty(_trimmedName)) {
					var splitName = Name.Split(new char[] { '-' });
					if (splitName.Length > 0) _trimmedName = splitName[0].Trim();
				}
				return _trimmedName;
			}
		}
		[NonSerialized]
		string _analyticsName;
		public string AnalyticsName {
			get {
				if (string.IsNullOrEmpty(_analyticsName)) {
					var splitName = Name.Split(new char[] { '-' });
					// Keeps the text before the first dash with every space removed, so "Gold Rush
					// - Deluxe" gives "GoldRush".
					if (splitName.Length > 0) _analyticsName = splitName[0].Replace(" ", "");
				}
				return _analyticsName;
			}
		}

		public static SlotsVersion MakeCopy(SlotsVersion versionIn)
		{
			if (versionIn == null) {
				return null;
			}

			var r = CopyUtils.CopyObject(versionIn);
			// The copy gets its own list, filled with per-entry copies, so edits to it never touch
			// the source list; it is empty, not null, when the source had none.
			r.SymbolData = new List<SlotsSymbolData>();
			if (versionIn.SymbolData != null) {
				foreach (var sd in versionIn.SymbolData) {
					r.SymbolData.Add(CopyUtils.CopyObject(sd));
				}
			}

			return r;
		}

		public int GetRows()
		{
			// An empty layout means one row; GetColumns assumes three columns in the same case.
			if (string.IsNullOrEmpty (ColumnHeights)) return 1;

			var cHs = ColumnHeights.Split (new char[] { ' ' });
			var max = 1;
			for (int i=0;i<cHs.Length;i++) {
				var h = 1;
				// An entry that does not parse leaves h at 0, so it never raises the maximum; "3 4
				// x" returns 4. Unlike GetColumnHeight, this result is not capped at 10.
				int.TryParse (cHs [i], out h);
				if (h > max) {
					max = h;
				}
			}

			return max;
		}
		public int GetColumns()
		{
			if (string.IsNullOrEmpty (ColumnHeights)) return 3;

			// Each single space separates an entry, so "3  3" with a doubled space counts as three
			// columns.
			var cHs = ColumnHeights.Split (new char[] { ' ' });
			return cHs.Length;
		}
		public int GetColumnHeight(int col)
		{
			if (string.IsNullOrEmpty (ColumnHeights)
			    || col < 0) {
				return 1;
			}

			var cHs = ColumnHeights.Split (new char[] { ' ' });
			if (col >= cHs.Length) {
				return 1;
			}

			var r = 1;
			int.TryParse (cHs [col], out r);
			// Heights are clamped to 1..10; a non-numeric entry parses to 0 and becomes 1.
			if (r > 10) r = 10;
			if (r < 1) r = 1;
			return r;
		}

		public string GetCountStringFromQuantity(int quantity)
		{
			int cols = GetColumns ();
			if (quantity < 1 || cols < 1) {
				return "";
			}
			var indexCounters = new int[cols];
			// Quantity is dealt round-robin across the columns; 7 over 3 columns gives "3 2 2".
			for (int i=0;i<quantity;i++) {
				indexCounters [i % cols]++;
			}
			var r = "";
			for (int i=0;i<cols;i++) {
				if (i > 0) r += " ";
				r += indexCounters [i];
			}
			return r;
		}


		public int GetExtraIntFromSymbolId(int symbolId)
		{
			var sd = GetSymbolDataById (symbolId);
			if (sd == null) return 0;
			var ei = 0;
			// A missing symbol and a non-integer Extra both return 0, the same value as a stored
			// "0".
			if (int.TryParse (sd.Extra, out ei)) {
				return ei;
			}

			return 0;
		}
	}
}
