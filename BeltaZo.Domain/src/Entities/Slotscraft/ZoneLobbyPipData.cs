/*
 * Gathers zone, location, building, hero, spawn and monster data for one lobby pip, plus recipe,
 * chest and slot currency lists.
 */
using System.Collections.Generic;

/// <summary>
/// Encapsulates the data shown for a location pip in a zone lobby
/// </summary>
namespace BeltaZo.Domain.Entities.Slotscraft
{
	public class ZoneLobbyPipData
	{
		public ZoneType ZoneType;
		public ZoneLocation ZoneLocation;
		public ZoneStatus ZoneStatus;
		public LocationStatus LocationStatus;

		public BuildingType BuildingType;
		public BuildingStatus BuildingStatus;
		public BuildingInstance BuildingInstance;

		public BuildingType NextBuildingType;
		public RecipeType NextBuildingRecipe;

		public HeroInformation BuildingHero;
		public SpawnTable SpawnTable;
		public MonsterInformation MonsterInfo;

		/// <summary>
		/// These lists start empty rather than null.
		/// </summary>
		public List<RecipeOutput> Recipes = new List<RecipeOutput>();
		public List<DelayedChest> Chests = new List<DelayedChest>();
		public List<CurrencyType> SlotCurrencies = new List<CurrencyType>();

		/// <summary>
		/// Only the four zone and location fields are required; building, hero, spawn and monster
		/// fields may be null.
		/// </summary>
		public bool IsOk()
		{
			return !(ZoneType == null || ZoneLocation == null || ZoneStatus == null || LocationStatus == null);
		}



	}
	
}
