/*
 * Checks selections of event detection system entities against a fixed list of allowed Id
 * combinations, each written as ascending Ids joined by commas. Both public checks build that same
 * key from the selection's sorted Ids, and any user-defined entity, found by reflection, makes a
 * selection valid regardless of the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenteVo.Source.Models;
using Mindscape.LightSpeed;
using System.Text;

namespace FenteVo.Source.Utilities
{
    internal static class EventDetectionSystemHelper
    {
        static readonly string[] edsCombinations = new string[]
        {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "1,2",
            "1,2,3",
            "2,3",
            "1,3",
            "1,4",
            "2,4",
            "1,2,3,4",
            "1,2,4",
            "3,4",
            "3,6",
            "5,6",
            "4,6"
        };

        #region Public Methods

        /// <summary>
        /// Keeps every combination containing the key as a substring, then returns their distinct
        /// Ids: for Ids 1 and 2, "1,2" matches "1,2", "1,2,3", "1,2,3,4" and "1,2,4", giving 1, 2,
        /// 3, 4. An empty selection matches every entry, returning all six.
        /// </summary>
        public static List<string> CanEnableList(IEnumerable<Entity<int>> eds)
        {
            var list = new List<string>();

            var edsIdsArray = eds.OrderBy(c => c.Id).Select(c => c.Id).ToArray<int>();

            var sb = new StringBuilder();
            foreach (var i in edsIdsArray)
            {
                if (sb.Length > 0)
                    sb.Append(",");
                sb.Append(i);
            }
            var edsId = sb.ToString();

            foreach (var item in edsCombinations)
            {
                if (item.Contains(edsId))
                    list.Add(item);
            }

            var tmpList = new List<String>();
            foreach (var item in list)
            {
                var nameArray = item.Split(new char[] { ',' });
                tmpList.AddRange(nameArray.AsEnumerable());
            }

            return tmpList.Distinct().ToList();
        }
        
        /// <summary>
        /// Requires an exact match: Ids {3, 1} give "1,3", which is allowed, while {1, 3, 4} or an
        /// empty selection fail.
        /// </summary>
        public static bool IsValidEventDetectionSystemCombination(IEnumerable<Entity<int>> eds)
        {
            if (IsUserDefinedEventDetectionSystemSelected(eds))
                return true;

            var edsIdsArray = eds.OrderBy(c => c.Id).Select(c => c.Id).ToArray<int>();

            var sb = new StringBuilder();
            foreach (var i in edsIdsArray) {
                if (sb.Length > 0)
                    sb.Append(",");
                sb.Append(i);
            }
            var edsId = sb.ToString();

            foreach (var item in edsCombinations)
            {
                if (item == edsId)
                    return true;
            }

            return false;
        }

        public static bool IsUserDefinedEventDetectionSystemSelected(IEnumerable<Entity<int>> eds)
        {
            foreach (var ed in eds)
            {
                // Every entity must expose a bool IsUserDefined property; the first true value
                // ends the loop.
                var prop = ed.GetType().GetProperty("IsUserDefined");
                var isUserDefined = (bool)prop.GetValue(ed, null);
                if(isUserDefined)
                    return true;
            }

            return false;
        }
        #endregion
    }
}
