/*
 * Attaches a CORS message inspector to WCF service endpoints. Of the endpoint and operation
 * behavior hooks it implements, only the endpoint dispatch hook does any work; every other hook
 * returns immediately, so it adds no binding parameters, runs no validation and changes nothing on
 * the client side.
 */
using System;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace CaldaNia.NFCReaderService
{
    /// <summary>
    /// Deriving from Attribute as well as the behavior interfaces lets one type serve as an
    /// endpoint behavior and as an operation behavior.
    /// </summary>
    public class BehaviorAttribute : Attribute, IEndpointBehavior, IOperationBehavior
    {
		#region IEndpointBehavior Members
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Validate(ServiceEndpoint endpoint)
			{
			return;
			}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
			{
			return;
			}

		/// <summary>
		/// Adds the CORS message inspector to the endpoint's dispatch runtime.
		/// </summary>
		/// <param name="endpoint">The endpoint.</param>
		/// <param name="endpointDispatcher">The endpoint dispatcher.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
			{
			// Each endpoint dispatcher gets its own inspector, built with that endpoint; WCF runs
			// the inspectors in this collection on every request the endpoint receives and every
			// reply it sends.
			endpointDispatcher.DispatchRuntime.MessageInspectors.Add(new myCorsService.MessageInspector(endpoint));
            }

		/// <summary>
		/// Left empty, so a client channel built with this behavior gets no CORS handling.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
			{
			return;
			}
		#endregion

		#region IOperationBehavior Members

		/// <summary>
		/// All four operation-level hooks are empty, so using the type as an operation behavior has
		/// no effect.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
			{
			return;
			}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
			{
			return;
			}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Validate(OperationDescription operationDescription)
			{
			return;
			}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
			{
			return;
			}
		#endregion
	}
}
