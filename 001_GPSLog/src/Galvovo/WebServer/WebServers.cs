namespace Galvovo.WebServer
{
    /// <summary>
    /// 矩形地理围栏
    /// </summary>
   public  delegate void DeleGeoFence(  double xmin, double ymin, double xmax, double ymax);
   /// <summary>
   /// 圆形地理围栏
   /// </summary>
   public delegate void DeleCircleGeoFence(double lat, double lng, int radius);

}
