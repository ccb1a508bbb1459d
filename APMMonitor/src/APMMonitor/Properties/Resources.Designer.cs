namespace APMMonitor.Properties
{
    using System;

    /// <summary>
    /// 트레이 아이콘 리소스: ServiceStart(모든 서비스 동작중), ServiceStop(서비스 중지됨)
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("APMMonitor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon ServiceStart
        {
            get { return ((System.Drawing.Icon)(ResourceManager.GetObject("ServiceStart"))); }
        }

        internal static System.Drawing.Icon ServiceStop
        {
            get { return ((System.Drawing.Icon)(ResourceManager.GetObject("ServiceStop"))); }
        }
    }
}
