using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
/// <summary>
/// Stores the Facebook helper of a building in a serializeable format (must be defined and passed to ProtoBuf.Serializer.Serialize as a seperate record)
/// Allows you to send data through the network and save it to file
/// </summary>
[ProtoContract]
[Serializable]
public class FacebookBuildingData {
  /// <summary>
  /// Tag numbers are the wire format; changing one breaks saved and exchanged data.
  /// </summary>
  [ProtoMember(1)]
  public int Index { get; set; }   // The index of the building

  /// <summary>
  /// Pairs with Index to mark which building this helper is on.
  /// </summary>
  [ProtoMember(2)]
  public string FacebookId { get; set; }   // Facebook Id of the helper
}
}
