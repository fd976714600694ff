using DataServices.Base;
using ISevicesLib;

namespace DataServices
{
    /// <summary>
    /// The business services. Nothing in the program says what they hold yet, so the class is empty.
    /// </summary>
    public class BusinessServices : BaseSevices, IBusinessServices
    {
    }
}
