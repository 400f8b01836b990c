/*
 * Provides static adapters, _188 through _241, that each take an untyped object and a ProtoBuf
 * ProtoReader, cast the object to one fixed target type and pass it to the Read overload of this
 * class for that type. Every adapter has the same shape. A non-null value is cast and handed on,
 * and null is replaced by the default of the target type, so a caller that has no instance yet
 * still gets a read. The targets are KeyValuePair structs with various key and value types, plus
 * single domain types. Whatever Read returns is handed back as object, and the adapters share no
 * state.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// For a null value this reads into default(KeyValuePair&lt;int,int&gt;), whose key is 0 and
    /// value is 0, so a caller with nothing yet still gets a pair built by Read. The caller must
    /// use the returned object. The pair is a struct passed to Read by value, so Read cannot change
    /// the boxed input.
    /// </summary>
    internal static System.Object _188(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			// The null test comes first because casting null to a struct type such as KeyValuePair
			// throws NullReferenceException. An object boxed from some other type makes the cast
			// throw InvalidCastException instead, and nothing here catches it.
			if(value!=null){
				// The cast copies the pair out of its box, so Read works on its own copy.
				return Read((global::System.Collections.Generic.KeyValuePair<System.Int32,System.Int32>)value, reader);
			}
			return Read(default(global::System.Collections.Generic.KeyValuePair<System.Int32,System.Int32>), reader);
		}
    /// <summary>
    /// Same shape for a pair keyed by int whose value is ListInt. On null input the pair has key 0
    /// and the default of ListInt as its value.
    /// </summary>
    internal static System.Object _189(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::System.Collections.Generic.KeyValuePair<System.Int32,global::BeltaZo.Domain.Utilities.ListInt>)value, reader);
			}
			return Read(default(global::System.Collections.Generic.KeyValuePair<System.Int32,global::BeltaZo.Domain.Utilities.ListInt>), reader);
		}
    /// <summary>
    /// The cast decides at compile time which Read overload runs. Adding a target type therefore
    /// needs both a new adapter like this one and a Read overload that accepts that type.
    /// </summary>
    internal static System.Object _190(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			// Every adapter below repeats this test. Only the target type changes.
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.FlashSaleScreenType)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.FlashSaleScreenType), reader);
		}
    /// <summary>
    /// Targets SaleButtonColor alone rather than a pair. If that type is an enum, its default is
    /// the value 0, whether or not a named member has that number.
    /// </summary>
    internal static System.Object _191(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.SaleButtonColor)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.SaleButtonColor), reader);
		}
    /// <summary>
    /// Handles RewardType on its own, with the same null-to-default rule.
    /// </summary>
    internal static System.Object _192(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.RewardType)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.RewardType), reader);
		}
    internal static System.Object _193(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.LuckType)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.LuckType), reader);
		}
    /// <summary>
    /// For KeyValuePair&lt;string,int&gt;, the pair used on null input has a null key and value 0.
    /// Read therefore receives a pair whose string key is null.
    /// </summary>
    internal static System.Object _194(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::System.Collections.Generic.KeyValuePair<System.String,System.Int32>)value, reader);
			}
			return Read(default(global::System.Collections.Generic.KeyValuePair<System.String,System.Int32>), reader);
		}
    /// <summary>
    /// On null input the pair holds a null string key and false.
    /// </summary>
    internal static System.Object _195(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::System.Collections.Generic.KeyValuePair<System.String,System.Boolean>)value, reader);
			}
			return Read(default(global::System.Collections.Generic.KeyValuePair<System.String,System.Boolean>), reader);
		}
    /// <summary>
    /// Pairs an int key with HighScoreData. On null input the key is 0 and the value is
    /// default(HighScoreData).
    /// </summary>
    internal static System.Object _196(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::System.Collections.Generic.KeyValuePair<System.Int32,global::BeltaZo.Domain.Entities.UserData.HighScoreData>)value, reader);
			}
			return Read(default(global::System.Collections.Generic.KeyValuePair<System.Int32,global::BeltaZo.Domain.Entities.UserData.HighScoreData>), reader);
		}
    /// <summary>
    /// Same as the pair above, with RecipeProgress as the value type.
    /// </summary>
    internal static System.Object _197(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::System.Collections.Generic.KeyValuePair<System.Int32,global::BeltaZo.Domain.Entities.GameplayData.RecipeProgress>)value, reader);
			}
			return Read(default(global::System.Collections.Generic.KeyValuePair<System.Int32,global::BeltaZo.Domain.Entities.GameplayData.RecipeProgress>), reader);
		}
    /// <summary>
    /// On null input the pair holds a null key and 0L.
    /// </summary>
    internal static System.Object _198(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::System.Collections.Generic.KeyValuePair<System.String,System.Int64>)value, reader);
			}
			return Read(default(global::System.Collections.Generic.KeyValuePair<System.String,System.Int64>), reader);
		}
    /// <summary>
    /// Both halves of the default pair are references here, a null key and a null
    /// List&lt;IUserStatus&gt;, so nothing is allocated before Read runs.
    /// </summary>
    internal static System.Object _199(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::System.Collections.Generic.KeyValuePair<System.String,System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Slotscraft.IUserStatus>>)value, reader);
			}
			return Read(default(global::System.Collections.Generic.KeyValuePair<System.String,System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Slotscraft.IUserStatus>>), reader);
		}
    /// <summary>
    /// On null input the pair holds key 0 and 0.0f.
    /// </summary>
    internal static System.Object _200(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::System.Collections.Generic.KeyValuePair<System.Int32,System.Single>)value, reader);
			}
			return Read(default(global::System.Collections.Generic.KeyValuePair<System.Int32,System.Single>), reader);
		}
    /// <summary>
    /// Uses FTUEStepState as the value of a string-keyed pair. _241 handles the same type on its
    /// own.
    /// </summary>
    internal static System.Object _201(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::System.Collections.Generic.KeyValuePair<System.String,global::BeltaZo.Domain.Entities.Enums.FTUEStepState>)value, reader);
			}
			return Read(default(global::System.Collections.Generic.KeyValuePair<System.String,global::BeltaZo.Domain.Entities.Enums.FTUEStepState>), reader);
		}
    /// <summary>
    /// _202 to _204 handle three slots-related types one after another, each through its own Read
    /// overload.
    /// </summary>
    internal static System.Object _202(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.SlotsBurstType)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.SlotsBurstType), reader);
		}
    internal static System.Object _203(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType), reader);
		}
    internal static System.Object _204(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.SlotsBurstPattern)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.SlotsBurstPattern), reader);
		}
    /// <summary>
    /// Pairs an int key with DamageUpgradeType. On null input the key is 0 and the value is that
    /// type's default.
    /// </summary>
    internal static System.Object _205(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::System.Collections.Generic.KeyValuePair<System.Int32,global::BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeType>)value, reader);
			}
			return Read(default(global::System.Collections.Generic.KeyValuePair<System.Int32,global::BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeType>), reader);
		}
    internal static System.Object _206(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.SpellEffectType)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.SpellEffectType), reader);
		}
    internal static System.Object _207(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.LinkedActionType)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.LinkedActionType), reader);
		}
    internal static System.Object _208(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType), reader);
		}
    internal static System.Object _209(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.VIPAttributeType)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.VIPAttributeType), reader);
		}
    /// <summary>
    /// _210 to _212 handle three PushNotificationTrigger types in turn. Each cast selects a
    /// different Read overload.
    /// </summary>
    internal static System.Object _210(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.PushNotificationTriggerTypeAction)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.PushNotificationTriggerTypeAction), reader);
		}
    internal static System.Object _211(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.PushNotificationTriggerCondition), reader);
		}
    internal static System.Object _212(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.PushNotificationTriggerLocation)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.PushNotificationTriggerLocation), reader);
		}
    /// <summary>
    /// Here the key is ZoneIdentity and the value is int. On null input the key is
    /// default(ZoneIdentity), which is null for a class or all-zero fields for a struct, and the
    /// value is 0.
    /// </summary>
    internal static System.Object _213(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::System.Collections.Generic.KeyValuePair<global::BeltaZo.Domain.Entities.Slotscraft.ZoneIdentity,System.Int32>)value, reader);
			}
			return Read(default(global::System.Collections.Generic.KeyValuePair<global::BeltaZo.Domain.Entities.Slotscraft.ZoneIdentity,System.Int32>), reader);
		}
    internal static System.Object _214(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.QuestGroup)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.QuestGroup), reader);
		}
    internal static System.Object _215(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.ZonePurpose)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.ZonePurpose), reader);
		}
    /// <summary>
    /// On null input the pair holds key 0 and false.
    /// </summary>
    internal static System.Object _216(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::System.Collections.Generic.KeyValuePair<System.Int32,System.Boolean>)value, reader);
			}
			return Read(default(global::System.Collections.Generic.KeyValuePair<System.Int32,System.Boolean>), reader);
		}
    /// <summary>
    /// The target is DialogueType nested inside ConversationType, so the cast names the full nested
    /// path.
    /// </summary>
    internal static System.Object _217(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Slotscraft.ConversationType.DialogueType)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Slotscraft.ConversationType.DialogueType), reader);
		}
    internal static System.Object _218(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.BuildingPurpose)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.BuildingPurpose), reader);
		}
    internal static System.Object _219(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.HeroRole)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.HeroRole), reader);
		}
    internal static System.Object _220(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.NotificationType)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.NotificationType), reader);
		}
    /// <summary>
    /// The target is ObjectType nested inside EventObject. _223 handles EventObject itself as a
    /// pair value.
    /// </summary>
    internal static System.Object _221(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.RequestData.EventObject.ObjectType), reader);
		}
    /// <summary>
    /// The target type sits under the CalvaDex namespace rather than BeltaZo, so these adapters are
    /// not limited to one root namespace.
    /// </summary>
    internal static System.Object _222(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger)value, reader);
			}
			return Read(default(global::CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger), reader);
		}
    /// <summary>
    /// Pairs a string key with an EventObject value. On null input both the key and the value are
    /// their defaults.
    /// </summary>
    internal static System.Object _223(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::System.Collections.Generic.KeyValuePair<System.String,global::BeltaZo.Domain.Entities.RequestData.EventObject>)value, reader);
			}
			return Read(default(global::System.Collections.Generic.KeyValuePair<System.String,global::BeltaZo.Domain.Entities.RequestData.EventObject>), reader);
		}
    /// <summary>
    /// _224 and _225 handle two monetization types back to back, with the same null-to-default
    /// rule.
    /// </summary>
    internal static System.Object _224(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.MonetizationNetwork)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.MonetizationNetwork), reader);
		}
    internal static System.Object _225(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.MonetizationEnvironment)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.MonetizationEnvironment), reader);
		}
    /// <summary>
    /// The target is JackpotTargets nested inside ProgressiveJackpotStatus.
    /// </summary>
    internal static System.Object _226(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus.JackpotTargets)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpotStatus.JackpotTargets), reader);
		}
    internal static System.Object _227(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Lobby.LobbyItemType)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Lobby.LobbyItemType), reader);
		}
    /// <summary>
    /// The target is GiftTransmissionTypes nested inside Gift.
    /// </summary>
    internal static System.Object _228(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.GameplayData.Gift.GiftTransmissionTypes)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.GameplayData.Gift.GiftTransmissionTypes), reader);
		}
    internal static System.Object _229(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.CharmType)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.CharmType), reader);
		}
    /// <summary>
    /// On null input the pair holds a null string key and a null List&lt;IIndexedGameItem&gt;. Any
    /// list has to come from Read.
    /// </summary>
    internal static System.Object _230(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::System.Collections.Generic.KeyValuePair<System.String,global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Slotscraft.IIndexedGameItem>>)value, reader);
			}
			return Read(default(global::System.Collections.Generic.KeyValuePair<System.String,global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Slotscraft.IIndexedGameItem>>), reader);
		}
    /// <summary>
    /// Pairs a string key with DictIntInt. On null input the key is null and the value is
    /// default(DictIntInt).
    /// </summary>
    internal static System.Object _231(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::System.Collections.Generic.KeyValuePair<System.String,global::BeltaZo.Domain.Utilities.DictIntInt>)value, reader);
			}
			return Read(default(global::System.Collections.Generic.KeyValuePair<System.String,global::BeltaZo.Domain.Utilities.DictIntInt>), reader);
		}
    /// <summary>
    /// The target is PerkType nested inside Perk.
    /// </summary>
    internal static System.Object _232(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.GameplayData.Perk.PerkType)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.GameplayData.Perk.PerkType), reader);
		}
    internal static System.Object _233(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.SymbolPoolType)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.SymbolPoolType), reader);
		}
    /// <summary>
    /// _234 and _235 handle two slots settings types, each through its own overload.
    /// </summary>
    internal static System.Object _234(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.SlotsRandomSpinMode), reader);
		}
    internal static System.Object _235(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.SlotsLineAmount), reader);
		}
    internal static System.Object _236(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.VIPLevelName)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.VIPLevelName), reader);
		}
    /// <summary>
    /// _237 and _238 handle the two DeepLinks types.
    /// </summary>
    internal static System.Object _237(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity), reader);
		}
    internal static System.Object _238(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.DeepLinks.DeepLinkService)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.DeepLinks.DeepLinkService), reader);
		}
    internal static System.Object _239(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.BundleManager.GameName)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.BundleManager.GameName), reader);
		}
    /// <summary>
    /// The target is AdNetworkType nested inside AdNetwork.
    /// </summary>
    internal static System.Object _240(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.AdNetworks.AdNetwork.AdNetworkType)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.AdNetworks.AdNetwork.AdNetworkType), reader);
		}
    /// <summary>
    /// Last adapter in the run. It reads FTUEStepState on its own, whereas _201 reads it as the
    /// value of a pair.
    /// </summary>
    internal static System.Object _241(System.Object value, global::ProtoBuf.ProtoReader reader)
		{
			if(value!=null){
				return Read((global::BeltaZo.Domain.Entities.Enums.FTUEStepState)value, reader);
			}
			return Read(default(global::BeltaZo.Domain.Entities.Enums.FTUEStepState), reader);
		}
    /// <summary>
    /// Public parameterless constructor with an empty body. Only the TypeModel base constructor
    /// runs, and the static adapters above need no instance.
    /// </summary>
    public ProtoSerializer()
		{
		}
}
