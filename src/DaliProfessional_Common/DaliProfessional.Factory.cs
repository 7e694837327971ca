namespace DaliProfessional_Common {
    using System;
    using System.Diagnostics.CodeAnalysis;


    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "As is Auto-Generated")]
    [Common.InitOnLoad]
    internal sealed class DaliProfessional_Factory {

        /// <summary>
        /// Use this to reference the Factory instance for DaliProfessional_Database.
        /// </summary>
        internal static readonly DaliProfessional_Factory _instance = new DaliProfessional_Factory();
        /// <summary>
        /// Registers the generated factory with the resource manager.
        /// </summary>
        static DaliProfessional_Factory() {
            // The static constructor runs once, on first use of this class such as reading
            // _instance, so this delegate is added to the shared list once per application domain.
            Common.ResourceManager.factories.Add(new EventHandler(DaliProfessional_Generated.Factory));
        }
        /// <summary>
        /// Default constructor.
        /// </summary>
        public DaliProfessional_Factory() {
        }
    }
}
