/*
 * Registers a (container profile, profile) pair with an empty string value; a pair already present
 * is left as it is, together with whatever value it holds.
 */
using System;
using System.Collections.Generic;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 图元里相接的两种型材(容器型材, 扇型材)，报价和下料按它们查插入量
    /// </summary>
    public static class RelationUtil
    {
        public static void AddItemDict(Dictionary<Tuple<int, int>, string> relations, int containerProfileId, int profileId)
        {
            var key = Tuple.Create(containerProfileId, profileId);
            if (!relations.ContainsKey(key))
                relations.Add(key, string.Empty);
        }
    }
}
