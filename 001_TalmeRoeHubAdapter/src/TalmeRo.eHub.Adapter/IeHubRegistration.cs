/*
 * Contract for the two client registration calls, disposable to release the service connection.
 */
using System;

namespace TalmeRo.eHub.Adapter
{
    public interface IeHubRegistration : IDisposable
    {
        void SendRegistrationRequest(string clientID);
        string RequestClientRegistration(string encrytedIdStr);
    }
}
