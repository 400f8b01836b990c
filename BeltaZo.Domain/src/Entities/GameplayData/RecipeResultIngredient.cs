/*
 * Protobuf-serialized requirement of Amount units of the ingredient whose id is
 * RecipeIngredientId.
 */
using System;
using ProtoBuf;
namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable]
    [ProtoContract]
    public class RecipeResultIngredient
    {
        [ProtoMember(1)] public int Id;
        [ProtoMember(2)] public int RecipeIngredientId;
        [ProtoMember(3)] public int Amount;
    }
}
