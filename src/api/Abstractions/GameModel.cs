/*
 * Abstract contract for producing game outcomes at three levels: total results, single results and
 * part results. These are built either at random or from a symbol matrix with positions. It also
 * covers no-win matrices and results, bad-win checks, control-probability lookups and reel sound
 * and search markers.
 */
using System;
using System.Collections.Generic;

namespace BRIVATIA.Games.Abstractions
{
    public abstract class GameModel
    {
        /// <summary>
        /// Math description the overriding methods read from.
        /// </summary>
        public IGameMath game;

        // Total result methods

        public abstract TotalResult GenerateTotalResultFromPosition(int[][] matrix, int[] posi);

        public abstract TotalResult GetGameRandomTotalResult();

        public abstract TotalResult GetNoWinTotalResult();

        // Model Methods - Result

        public abstract Result GetNoWinResult();

        public abstract bool IsBadWin(Result res);

        public abstract bool IsBadWinTotalResult(TotalResult totres);

        public abstract Result GetGameRandomResult();

        public abstract Result GetGameRandomResultFreeSpin();

        /// <summary>
        /// Both free-spin overloads throw unless a subclass overrides them.
        /// </summary>
        public virtual Result GenerateFSResultFromPosition(int[][] matrix, int[] posi)
        {
            throw new NotImplementedException();
        }

        public virtual Result GenerateFSResultFromPosition(int[][] matrix, int[] posi, int symbol)
        {
            throw new NotImplementedException();
        }

        public abstract Result GenerateResultFromPosition(int[][] matrix, int[] posi);
        public abstract PartResult GeneratePartResult(int[][] matrix, int[] posi, bool winActive);

        // Model Methods - Logic

        public abstract int[][] GetNoWinMatrix();

        /// <summary>
        /// Returns reel actions of type T read from the matrix, with an optional full-screen
        /// multiplier.
        /// </summary>
        public abstract IEnumerable<T> GetLinesByAction<T>(int[][] matrix, int? fullScreenMultiplier = null) where T : IReelAction;

        public abstract float GetProbFromControlProbs(Result res);

        public abstract float GetProbFromControlProbsFS(Result res);

        // Model Methods - Special

        public abstract void SetReelSound(PartResult partRes);

        public abstract void SetSearching(PartResult partRes);
    }
}
