/*
 * Disposable object that exposes a read-write ISMCSettings instance.
 */
using System;
namespace Sydeza.SelvoVel.DoorController
{
	public interface IDoorControl : IDisposable
	{
		ISMCSettings SmcSettings { get; set; }
	}
}
