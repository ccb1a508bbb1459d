/*
 * Holds state for real-time chart data: a position, a data array, series items and a data-count
 * cap. All four are plain read/write properties, so nothing keeps them consistent with each other.
 */
using System;

namespace Hippo.ChartControl
{
   public class HippoRealTimeAttribute
    {
       private int _Index;

       /// <summary>
       /// Defaults to 20. The setter accepts any int, including zero or negative, and this class
       /// never trims DataArray to it.
       /// </summary>
       private int _RealTimeMaxDataCount = 20;

       private double[] _DataArray;

       private SeriesItem[] _SeriesItemArray;

       public HippoRealTimeAttribute()
       {
       }

       public int Index
       {
           get
           {
               return _Index;
           }
           set
           {
               _Index = value;
           }
       }
       public double[] DataArray
       {
           get
           {
               return _DataArray;
           }
           set
           {
               _DataArray = value;
           }
       }
       public SeriesItem[] SeriesItemArray
       {
           get
           {
               return _SeriesItemArray;
           }
           set
           {
               _SeriesItemArray = value;
           }
       }
       public int RealTimeMaxDataCount
       {
           get
           {
               return _RealTimeMaxDataCount;
           }
           set
           {
               _RealTimeMaxDataCount = value;
           }
       }
    }
}
