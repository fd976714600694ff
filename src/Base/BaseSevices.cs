using DAOInterfaces.Factories;
using Monitors;

namespace DataServices.Base
{
    /// <summary>
    /// Clase base de todas las clases de servicio de la aplicación 
    /// </summary>
    public class BaseSevices
    {

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public BaseSevices()
        {
            Factory = AbstractDAOFactory.getDAOFactory();
            // Monitor here is both a property and its type; C# resolves this call to the static
            // method on the Monitor type, not the still-null property.
            Monitor = Monitor.getMonitor();

        }

        /// <summary>
        /// Obtiene o establece la propiedad Monitor
        /// </summary>
        public Monitor Monitor
        {
            get { return monitor; }
            set { monitor = value; }
        }

        /// <summary>
        /// Obtiene o establece la propiedad Factory
        /// </summary>
        public AbstractDAOFactory Factory
        {
            get { return factory; }
            set { factory = value; }
        }

        #region Atributos

        /// <summary>
        /// Both fields stay null until the constructor assigns them; the public setters can replace
        /// either afterwards.
        /// </summary>
        private AbstractDAOFactory factory = null;
        private Monitor monitor = null;

        #endregion Atributos

    }
}
