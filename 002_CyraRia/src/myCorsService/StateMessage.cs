/*
 * Wraps one WCF message in a small mutable holder object.
 */
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace myCorsService
{
    class StateMessage
    {
        /// <summary>
        /// Null until a caller assigns it.
        /// </summary>
        public Message Message;
    }
}
