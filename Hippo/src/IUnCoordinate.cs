/*
 * Internal contract exposing UnAxisFactors through a read-only TempFactor; PieGraph implements it.
 */
namespace Hippo
{
    interface IUnCoordinate
    {
        UnAxisFactors TempFactor
        {
            get;
        }
       
    }
}
