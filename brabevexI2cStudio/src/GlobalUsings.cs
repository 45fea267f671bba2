// The API's own brabevex.I2cApi.DotNet.Exception makes "Exception" ambiguous in every file that
// uses both System and the API; the studio's code means System.Exception.
global using Exception = System.Exception;
