/*
 * Declares Convert, an internal sealed class with no members.
 */
using System;
using System.Net.Sockets;

using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet
{
	internal sealed class Convert {
	}
} // brabevex.I2cApi.DotNet
