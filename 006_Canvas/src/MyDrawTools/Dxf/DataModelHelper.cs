/*
 * Turns stored design bytes into a model and links its frames before the model is used.
 */
using System;
using Canvas.MyDrawTools;

namespace Canvas.Helper
{
    public static class DataModelHelper
    {
        /// <summary>
        /// 把一份设计内容(protobuf)读成模型；ignoreError 为真时读不出返回 null
        /// </summary>
        public static DataModel GetDataModel(this byte[] content, bool ignoreError)
        {
            DesignModel model = new DesignModel();
            try
            {
                model.DeserializeModel(content);
                // Frames are initialised with no canvas. The active layer goes through an as cast,
                // so a layer of another type arrives as null.
                Frame.InitFrames(null, model.ActiveLayer as DrawingLayer);
                return model;
            }
            catch (Exception) when (ignoreError)
            {
                return null;
            }
        }
    }
}
