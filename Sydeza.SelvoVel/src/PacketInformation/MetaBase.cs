/*
 * A stored value together with its runtime Type. The generic interface adds a typed Data beside
 * the object one.
 */
using System;
namespace Sydeza.SelvoVel.PacketInformation
{
	public enum SDType : int { u8 = 0, s8 = 1, u16 = 2, s16 = 3, u32 = 4, s32 = 5 }	
	public interface IMetadata
	{
		Type DataType { get; }
		object Data { get; }
	}
	public interface IMetadata<TData> : IMetadata
	{
		new TData Data { get; }
	}
}
