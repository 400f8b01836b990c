/*
 * Converts seven domain enums to and from protobuf wire data, and maps CLR types to integer keys
 * for a protobuf-net type model. Each enum has a Write/Read pair: Write emits field 1 as a varint
 * and Read takes the varint back, and both check the same allowed range, so a number one side
 * refuses is refused by the other. Numbers outside the range go to the library's enum exception
 * instead of being written or cast. GetKeyImpl answers key lookups from the knownTypes dictionary
 * held by the class.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.DeepLinks;
using BeltaZo.Domain.Entities.BundleManager;
using BeltaZo.Domain.Entities.AdNetworks;
using CalvaDex.Shared.Infrastructure;

public sealed partial class ProtoSerializer : TypeModel
	{
	/// <summary>
	/// Writes the enum as field 1 with varint wire type, accepting 0 to 25: for example 12 is
	/// written as the single byte 12, while 26 or -1 goes to ThrowEnumException.
	/// </summary>
	private static void Write(BeltaZo.Domain.Entities.Enums.SlotsLineAmount value, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        
        int number = (int)value;
        // Negative numbers are rejected here too, so WriteInt32 never has to emit the ten-byte
        // varint that protobuf uses for a negative int32.
        if (number >= 0 && number <= 25)
        {
            ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            return;
        }
        // Reached only when the number fell outside 0 to 25, so nothing has been written for the
        // value, although the field header above has already gone to the writer.
        ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)value);
    }
    
    /// <summary>
    /// The value parameter is not used, and the result comes only from the varint in reader. No
    /// field header is read here, so the reader must already be positioned on the field's value.
    /// </summary>
    private static BeltaZo.Domain.Entities.Enums.SlotsLineAmount Read(BeltaZo.Domain.Entities.Enums.SlotsLineAmount value, ProtoBuf.ProtoReader reader)
	{
		int number = reader.ReadInt32();
		// Uses the same 0 to 25 bounds as Write, so a stream holding 30 is refused rather than
		// cast to a number the enum does not name.
		if (number >= 0 && number <= 25)
		{
			return (BeltaZo.Domain.Entities.Enums.SlotsLineAmount)number;
		}
		reader.ThrowEnumException(typeof(BeltaZo.Domain.Entities.Enums.SlotsLineAmount), number);
		// The default of an enum is the number 0, and it is returned only if the call above
		// returns instead of throwing.
		return default(BeltaZo.Domain.Entities.Enums.SlotsLineAmount);
	}private static void Write(BeltaZo.Domain.Entities.Enums.VIPLevelName value, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        
        int number = (int)value;
        // VIPLevelName accepts 0 to 9, so a value of 10 is refused here and also by the Read
        // below.
        if (number >= 0 && number <= 9)
        {
            ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            return;
        }
        ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)value);
    }
    
    private static BeltaZo.Domain.Entities.Enums.VIPLevelName Read(BeltaZo.Domain.Entities.Enums.VIPLevelName value, ProtoBuf.ProtoReader reader)
	{
		int number = reader.ReadInt32();
		if (number >= 0 && number <= 9)
		{
			return (BeltaZo.Domain.Entities.Enums.VIPLevelName)number;
		}
		reader.ThrowEnumException(typeof(BeltaZo.Domain.Entities.Enums.VIPLevelName), number);
		return default(BeltaZo.Domain.Entities.Enums.VIPLevelName);
	}private static void Write(BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity value, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        
        int number = (int)value;
        // Only 0 to 4 is accepted, and Read mirrors these bounds.
        if (number >= 0 && number <= 4)
        {
            ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            return;
        }
        ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)value);
    }
    
    private static BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity Read(BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity value, ProtoBuf.ProtoReader reader)
	{
		int number = reader.ReadInt32();
		if (number >= 0 && number <= 4)
		{
			return (BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity)number;
		}
		reader.ThrowEnumException(typeof(BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity), number);
		return default(BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity);
	}private static void Write(BeltaZo.Domain.Entities.DeepLinks.DeepLinkService value, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        
        int number = (int)value;
        // DeepLinkService accepts only 0, so every valid write puts the single byte 0 after the
        // field header.
        if (number == 0)
        {
            ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            return;
        }
        ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)value);
    }
    
    private static BeltaZo.Domain.Entities.DeepLinks.DeepLinkService Read(BeltaZo.Domain.Entities.DeepLinks.DeepLinkService value, ProtoBuf.ProtoReader reader)
	{
		// The default of an enum is 0, the only accepted number, so result already holds the right
		// value and the number read is never cast.
		BeltaZo.Domain.Entities.DeepLinks.DeepLinkService result = default(BeltaZo.Domain.Entities.DeepLinks.DeepLinkService);
		int number = reader.ReadInt32();
		// Any nonzero number, such as 1, is refused, and if the exception call returns, result is
		// still 0.
		if ((number != 0))
		{
			reader.ThrowEnumException(typeof(BeltaZo.Domain.Entities.DeepLinks.DeepLinkService),number);
		}
		return result;
	}private static void Write(BeltaZo.Domain.Entities.BundleManager.GameName value, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        
        int number = (int)value;
        // GameName and the AdNetworkType pair below both accept 0 to 3, which is four numbers
        // each.
        if (number >= 0 && number <= 3)
        {
            ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            return;
        }
        ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)value);
    }
    
    private static BeltaZo.Domain.Entities.BundleManager.GameName Read(BeltaZo.Domain.Entities.BundleManager.GameName value, ProtoBuf.ProtoReader reader)
	{
		int number = reader.ReadInt32();
		if (number >= 0 && number <= 3)
		{
			return (BeltaZo.Domain.Entities.BundleManager.GameName)number;
		}
		reader.ThrowEnumException(typeof(BeltaZo.Domain.Entities.BundleManager.GameName), number);
		return default(BeltaZo.Domain.Entities.BundleManager.GameName);
	}private static void Write(BeltaZo.Domain.Entities.AdNetworks.AdNetwork.AdNetworkType value, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        
        int number = (int)value;
        if (number >= 0 && number <= 3)
        {
            ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            return;
        }
        ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)value);
    }
    
    private static BeltaZo.Domain.Entities.AdNetworks.AdNetwork.AdNetworkType Read(BeltaZo.Domain.Entities.AdNetworks.AdNetwork.AdNetworkType value, ProtoBuf.ProtoReader reader)
	{
		int number = reader.ReadInt32();
		if (number >= 0 && number <= 3)
		{
			return (BeltaZo.Domain.Entities.AdNetworks.AdNetwork.AdNetworkType)number;
		}
		reader.ThrowEnumException(typeof(BeltaZo.Domain.Entities.AdNetworks.AdNetwork.AdNetworkType), number);
		return default(BeltaZo.Domain.Entities.AdNetworks.AdNetwork.AdNetworkType);
	}
	/// <summary>
	/// FTUEStepState follows the same Write/Read pattern as the pairs above, with 0 to 6 as its
	/// range.
	/// </summary>
	private static void Write(BeltaZo.Domain.Entities.Enums.FTUEStepState value, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        
        int number = (int)value;
        // Only 0 to 6 is accepted, and Read mirrors these bounds.
        if (number >= 0 && number <= 6)
        {
            ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            return;
        }
        ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)value);
    }
    
    private static BeltaZo.Domain.Entities.Enums.FTUEStepState Read(BeltaZo.Domain.Entities.Enums.FTUEStepState value, ProtoBuf.ProtoReader reader)
	{
		int number = reader.ReadInt32();
		// Mirrors the 0 to 6 check in Write, so a 7 read from the stream goes to
		// ThrowEnumException.
		if (number >= 0 && number <= 6)
		{
			return (BeltaZo.Domain.Entities.Enums.FTUEStepState)number;
		}
		reader.ThrowEnumException(typeof(BeltaZo.Domain.Entities.Enums.FTUEStepState), number);
		return default(BeltaZo.Domain.Entities.Enums.FTUEStepState);
	}protected override int GetKeyImpl(Type t)
	{
	    int result;
		// On a hit, the integer that knownTypes stores for the type is returned directly.
		if ((knownTypes.TryGetValue(t, out result))){return result;}
		// -1 is returned for any type not in knownTypes, which protobuf-net's TypeModel reads as a
		// type this model does not handle.
		return -1;
	}}
