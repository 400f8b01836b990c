using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BeltaZo.Domain.Command;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Lobby;
using BeltaZo.Domain.Entities.RequestData;
using BeltaZo.Domain.Entities.ResultData;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Entities.UserData;
using CalvaDex.Shared.Infrastructure.Entities.Analytics;
using ProtoBuf;
using Xunit;

namespace BeltaZo.Tests
{
	/// <summary>
	/// Each message is written with ProtoSerializer and read back, then checked member by member,
	/// so a member the serializer drops or changes shows up as a mismatch.
	/// </summary>
	public class SerializerMessageTests
	{
		[Fact]
		public void RequestAndResultMessagesComeBackEqual()
		{
			Host.StartScratchers();
			// Every field holds a non-default value. A default would read back the same even if
			// the member were never written.
			LoginRequest login = new LoginRequest { FacebookId = 10001234567L, FacebookAccessToken = "token", UserId = "user-1", UserCode = 4321, Platform = "Android", DeviceId = "device", DeviceAdId = "ad", HandoffTicket = "ticket" };
			SetHighScoreResultData highScore = new SetHighScoreResultData
			{
				CardType = CardTypes.Bingo,
				GlobalHighScoreData = new HighScoreData { FacebookId = 77, CardType = CardTypes.Bingo, Score = 90000, Index = 1, SlotId = 4 },
				FriendHighScoreData = new HighScoreData { FacebookId = 78, CardType = CardTypes.Bingo, Score = 4500, Index = 3 }
			};
			ClientCommandCollection commands = new ClientCommandCollection();
			// The second command has no Data. A null array and an empty one count as equal in
			// AssertSameData.
			commands.Commands.Add(new ClientCommand { Id = 1, Operation = ServerCommands.LoginOrRegister, Data = new byte[] { 1, 2, 250 } });
			commands.Commands.Add(new ClientCommand { Id = 2, Operation = ServerCommands.GetUserData });

			SerializerRoundTripTests.AssertSameData(login, SerializerRoundTripTests.RoundTrip(login), "LoginRequest");
			SerializerRoundTripTests.AssertSameData(highScore, SerializerRoundTripTests.RoundTrip(highScore), "SetHighScoreResultData");
			SerializerRoundTripTests.AssertSameData(commands, SerializerRoundTripTests.RoundTrip(commands), "ClientCommandCollection");
		}

		[Fact]
		public void EveryEnumValueComesBackAsItself()
		{
			Host.StartScratchers();
			// Each enum travels inside a message that carries it as a field, since that is how it
			// goes over the wire.
			AssertEachValue((LobbyItemType value) => new LobbyItem { Id = 1, ItemType = value }, read => read.ItemType);
			AssertEachValue((CharmType value) => new Charm { CharmId = 1, CharmType = value }, read => read.CharmType);
			AssertEachValue((SlotsLineAmount value) => new SlotsVersion { Id = 1, LineAmount = value }, read => read.LineAmount);
			AssertEachValue((SlotsRandomSpinMode value) => new SlotsVersion { Id = 1, RandomSpin = value }, read => read.RandomSpin);
			AssertEachValue((ZonePurpose value) => new ZoneType { Id = 1, ZonePurpose = value }, read => read.ZonePurpose);
			AssertEachValue((AnalyticsTriggers.Trigger value) => new SimpleAnalyticsEventRequest { AnalyticsTrigger = value, Value = 1.5f }, read => read.AnalyticsTrigger);
			AssertEachValue((LuckType value) => new User { Id = "luck", PlayerLuckEntryActive = value }, read => read.PlayerLuckEntryActive);
		}

		[Fact]
		public void UnknownSubclassesAreRefused()
		{
			Host.StartScratchers();
			// These subclasses and the direct IUserStatus implementation are unknown to the
			// serializer. Writing any of them must fail rather than silently fall back to the base
			// type.
			SetHighScoreResultData highScore = new SetHighScoreResultData { GlobalHighScoreData = new OtherHighScoreData() };
			User withOtherStatus = new User();
			withOtherStatus.AddStatus(new OtherStatus { EntityId = 1 });
			User withOtherStatusBase = new User();
			withOtherStatusBase.AddStatus(new OtherBaseStatus { EntityId = 1 });

			// Only the start of the message is pinned, so the rest of the text can change freely.
			Assert.StartsWith("Unexpected sub-type", Assert.Throws<InvalidOperationException>(() => SerializerRoundTripTests.RoundTrip(highScore)).Message);
			Assert.StartsWith("Unexpected sub-type", Assert.Throws<InvalidOperationException>(() => SerializerRoundTripTests.RoundTrip(withOtherStatus)).Message);
			Assert.StartsWith("Unexpected sub-type", Assert.Throws<InvalidOperationException>(() => SerializerRoundTripTests.RoundTrip(withOtherStatusBase)).Message);
		}

		[Fact]
		public void EnumValuesOutsideTheTableAreRefused()
		{
			Host.StartScratchers();
			// 99 is outside LobbyItemType's table. The write is refused, and raw bytes carrying it
			// are refused on read as well.
			LobbyItem item = new LobbyItem { Id = 1, ItemType = (LobbyItemType)99 };
			// Field 4 (ItemType) as a varint holding 99.
			byte[] unknownValue = { 0x20, 99 };

			Assert.Throws<ProtoException>(() => SerializerRoundTripTests.RoundTrip(item));
			// These bytes are written by hand, because the serializer itself refuses to produce
			// them.
			using (MemoryStream stream = new MemoryStream(unknownValue))
			{
				Assert.Throws<ProtoException>(() => new ProtoSerializer().Deserialize(stream, null, typeof(LobbyItem)));
			}
			AssertRefusedAtTop((FlashSaleScreenType)10);
			AssertRefusedAtTop((SaleButtonColor)5);
			AssertRefusedAtTop((LuckType)9);
		}

		/// <summary>An enum written or read on its own, as field 1, refuses a number outside its table.</summary>
		private static void AssertRefusedAtTop<TEnum>(TEnum outside) where TEnum : struct, Enum
		{
			// The stream is thrown away; only the refusal matters.
			Assert.Throws<ProtoException>(() => new ProtoSerializer().Serialize(new MemoryStream(), outside));
			// 0x08 is the tag for field 1 as a varint, (1 << 3) | 0. A single value byte only
			// encodes numbers below 128, which holds for 10, 5 and 9.
			using (MemoryStream stream = new MemoryStream(new byte[] { 0x08, Convert.ToByte(outside) }))
			{
				Assert.Throws<ProtoException>(() => new ProtoSerializer().Deserialize(stream, null, typeof(TEnum)));
			}
		}

		[Fact]
		public void UnknownFieldsAreSkippedOnRead()
		{
			Host.StartScratchers();
			LoginRequest login = new LoginRequest { FacebookId = 42, UserId = "user-2", UserCode = 7 };
			byte[] written;
			using (MemoryStream stream = new MemoryStream())
			{
				new ProtoSerializer().Serialize(stream, login);
				written = stream.ToArray();
			}
			// Field 40 as a varint, field 41 as a string and field 42 as fixed32, none of them known.
			byte[] extra = { 0xC0, 0x02, 0x05, 0xCA, 0x02, 0x02, 0x68, 0x69, 0xD5, 0x02, 1, 2, 3, 4 };

			LoginRequest read;
			// The unknown fields go both before and after the real message, so skipping is tested
			// at the start and at the end of the stream.
			using (MemoryStream stream = new MemoryStream(extra.Concat(written).Concat(extra).ToArray()))
			{
				read = (LoginRequest)new ProtoSerializer().Deserialize(stream, null, typeof(LoginRequest));
			}

			SerializerRoundTripTests.AssertSameData(login, read, "LoginRequest");
		}

		private static void AssertEachValue<TEnum, TMessage>(Func<TEnum, TMessage> make, Func<TMessage, TEnum> valueOf) where TEnum : struct, Enum
		{
			// GetValues lists each alias of the same number separately, so Distinct tests each
			// number once.
			foreach (TEnum value in Enum.GetValues(typeof(TEnum)).Cast<TEnum>().Distinct())
			{
				Assert.Equal(value, valueOf(SerializerRoundTripTests.RoundTrip(make(value))));
			}
		}

		/// <summary>
		/// These types exist only to be refused by the serializer.
		/// </summary>
		private class OtherHighScoreData : HighScoreData
		{
		}

		private class OtherBaseStatus : BaseUserStatus
		{
		}

		/// <summary>
		/// This type implements IUserStatus directly, without going through BaseUserStatus.
		/// </summary>
		private class OtherStatus : IUserStatus
		{
			public int EntityId { get; set; }
			public long Quantity { get; set; }
			public DateTime StartDate { get; set; }
			public List<IStatusChild> Children { get; set; }
		}
	}
}
