/*
 * Declares one callback signature: device id, message code, nine further integer arguments.
 */
namespace TorriRen
{
	public delegate void CallBack(int CDeviceId,
								  int CMessage,
								  int CValue1, int CValue2, int CValue3, 
								  int CValue4, int CValue5, int CValue6, 
								  int CstrPtr1, int CstrPtr2, 
								  int CstrPtr3);
}
