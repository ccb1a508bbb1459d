/*
 * Carries one setting, KagiType; the empty constructor leaves it at its enum type's default value.
 */
using System;

namespace Hippo
{
    [Serializable]
    public class Kagi
    {
        private KagiType _KagiType;
        public Kagi()
        { }
        #region Public Properties

        /// <summary>
        /// Get Or Set KaiGiType.
        /// </summary>
        public KagiType KagiType
        {
            set { _KagiType = value; }
            get { return _KagiType; }
        }
        #endregion
    }
}
