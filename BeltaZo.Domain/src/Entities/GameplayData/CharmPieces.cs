/*
 * Stores a protobuf-serializable list of charm pieces keyed by CharmPieceId. Lookup returns null
 * when no piece matches. SetCoinPiece replaces the first piece with the same id or appends the
 * piece.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.GameplayData
{
    [System.Serializable]
    [ProtoContract]
    public class CharmPieces
    {
        /// <summary>
        /// Protobuf field number 1 identifies this list in serialized data.
        /// </summary>
        [ProtoMember(1)] public List<CharmPiece> CharmPiecesList;

        public CharmPieces()
        {
            Initialize();
        }

        public void Initialize()
        {
            CharmPiecesList = new List<CharmPiece>();
        }

        public CharmPiece GetCoinPiece(int coinPieceID)
        {
            // A missing or empty list returns null without scanning.
            if (CharmPiecesList == null || CharmPiecesList.Count <= 0)
                return null;

            int index = GetCoinPieceIndex(coinPieceID);

            if (index >= 0 && index < CharmPiecesList.Count)
                return CharmPiecesList [index];

            return null;
        }

        public int GetCoinPieceIndex(int coinPieceID)
        {
            // Linear scan returning the first matching index, or -1 when none matches.
            for (int i = 0; i < CharmPiecesList.Count; i++)
            {
                if (CharmPiecesList [i].CharmPieceId == coinPieceID)
                    return i;
            }

            return -1;
        }

        public void SetCoinPiece(CharmPiece piece)
        {
            if (piece == null)
                return;

            // A null list is recreated before the piece is added.
            if (CharmPiecesList == null)
            {
                Initialize();

                CharmPiecesList.Add(piece);
            }
            else
            {
                int index = GetCoinPieceIndex(piece.CharmPieceId);

                // An index of -1 means no match, so the piece is appended; otherwise the existing
                // entry is overwritten in place.
                if (index < 0 || index >= CharmPiecesList.Count)
                    CharmPiecesList.Add(piece);
                else
                {
                    CharmPiecesList [index] = piece;
                }
            }
        }
    }
}
