/*
 * Picks a chain of distinct cells on a 3×3 grid numbered 1 to 9, where each cell is a horizontal,
 * vertical or diagonal neighbour of the one before. numRandKai picks a random start and calls
 * numRandKaiRecur, which extends the chain from its last cell using GetNeighbour, minus the cells
 * already used. A walk that gets stuck is retried from a fresh start.
 */
using System.Collections.Generic;

	public class AvoidGridRandom
	{

		public int inputTotalGridNum;
		private List<int> finalResult = new List<int>();

		//3阶矩阵 从1到9的格子中抽出num个不重复且依次相邻的位置
		//  | 1 | 2 | 3 |
		//  | 4 | 5 | 6 |
		//  | 7 | 8 | 9 |



		/// <summary>
		/// Nums the rand.
		/// </summary>
		/// <param name="totalGridNum">Total grid number.</param>
		public List<int> numRandKai (int totalGridNum)
		{
			

			int loopChecker = 0;
			this.finalResult = new List<int> ();
			// Retries until the chain reaches full length and gives up after 101 attempts,
			// returning the last chain even if it is short. A request of 0 or less returns an
			// empty list; a request above 9 can never finish, so it always runs to the cap.
			while (this.finalResult.Count < totalGridNum) {
				this.finalResult = new List<int> ();
				// Integer Random.Range excludes its upper bound, so the start is 1 to 9.
				int randomGridNum = UnityEngine.Random.Range (1, 10);
				this.finalResult.Add (randomGridNum);
				this.numRandKaiRecur (totalGridNum - 1);
				loopChecker++;
				if (loopChecker > 100) {
					break;
				}
			}

			return this.finalResult;

		}

		/// <summary>
		/// numRandKai helper
		/// </summary>
		private void numRandKaiRecur (int totalGridNum)
		{
			// The argument counts the cells still to add; at 0 the chain is done.
			if (totalGridNum == 0) {
				return;
			}

			int theGridToBeRemove = this.finalResult [this.finalResult.Count - 1];
			List<int> currentGridNeighbour = this.GetNeighbour (theGridToBeRemove);
			// Removes cells already in the chain so none repeats. Example: with chain [1, 5], the
			// neighbours of 5 minus {1, 5} leave 2, 3, 4, 6, 7, 8 and 9.
			this.RemoveBlistFormAList (currentGridNeighbour, this.finalResult);
			// With no free neighbour the walk stops short, and numRandKai starts over.
			if (currentGridNeighbour.Count > 0) {
				int randomGridNum2 = UnityEngine.Random.Range (0, currentGridNeighbour.Count);
				this.finalResult.Add (currentGridNeighbour [randomGridNum2]);
				this.numRandKaiRecur (totalGridNum - 1);
			}
		}

		/// <summary>
		/// get adjacent grid of a grid
		/// </summary>
		private List<int> GetNeighbour (int targetNum)
		{
			// Any number outside 1 to 9 gets an empty list, which ends the walk.
			List<int> nbDelegate = new List<int> ();
			if (targetNum == 1) {
				nbDelegate = new List<int> (){2, 4, 5};
			} else if (targetNum == 2) {
				nbDelegate = new List<int> (){1, 3, 4, 5, 6};
			} else if (targetNum == 3) {
				nbDelegate = new List<int> (){2, 5, 6};
			} else if (targetNum == 4) {
				nbDelegate = new List<int> (){1, 2, 5, 7, 8};
			} else if (targetNum == 5) {
				nbDelegate = new List<int> (){1, 2, 3, 4, 6, 7, 8, 9};
			} else if (targetNum == 6) {
				nbDelegate = new List<int> (){2, 3, 5, 8, 9};
			} else if (targetNum == 7) {
				nbDelegate = new List<int> (){4, 5, 8};
			} else if (targetNum == 8) {
				nbDelegate = new List<int> (){4, 5, 6, 7, 9};
			} else if (targetNum == 9) {
				nbDelegate = new List<int> (){5, 6, 8};
			}
			return nbDelegate;
		}

		/// <summary>
		/// 从AList中去除BList已经存在的元素
		/// </summary>
		private void RemoveBlistFormAList (List<int> AList, List<int> BList)
		{
			for (int i = 0; i < BList.Count; i++) {
				if (AList.Contains (BList [i])) {
					AList.Remove (BList [i]);
				}
			}
		}
	}
