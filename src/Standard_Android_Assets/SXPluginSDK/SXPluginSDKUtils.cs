/*
 * Converts a world position into integer screen pixels with a top-left origin.
 */
using UnityEngine;

namespace SXPluginSDK
{
    public static class SXPluginSDKUtils
    {
        /// <summary>
        /// screenPosition屏幕中心点，以左上角为原点，右下角为终点
        /// </summary>
        /// <param name="worldPos"></param>
        /// <param name="camera">如果父节点有放缩需传入对应的camera</param>
        /// <returns></returns>
        public static Vector2Int GetCustomBannerPosition(Vector2 worldPos, Camera camera = null)
        {
            var result = Vector2Int.zero;
            var screenPos = (Vector3)worldPos;
            if (camera)
            {
                screenPos = camera.WorldToScreenPoint(worldPos);
            }
            // Flips y and truncates: with Screen.height 1920 and screen y 300.7, the result y is
            // 1619. Without a camera, worldPos is treated as screen coordinates already.
            result.Set((int)screenPos.x, (int)(Screen.height - screenPos.y));
            return result;
        }
    }
}
