// The chip drivers throw System.Exception while also importing brabevex.I2cApi.DotNet, whose own
// Exception class would make the name ambiguous.
global using Exception = System.Exception;
