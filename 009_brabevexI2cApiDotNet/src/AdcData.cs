using System.Security.Permissions;

namespace brabevex.I2cApi.DotNet
{
} // namespace brabevex.I2cApi.DotNet
