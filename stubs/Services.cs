// Plain stand-ins for the ad and billing services: no advert shows, no purchase is paid.
using System;

public class ManagerGoogle
{
	public static ManagerGoogle Instance = new();
	public bool IsAdvertsDisabled;
}

namespace RalsaRo_Ftp_Advertise
{
	public class AdvertiseManager
	{
		public static AdvertiseManager Instance = new();
		public void ShowLocalAdvertise() => Console.WriteLine("an advert would show here");
	}
}

namespace UnityServises
{
	public class Purchaser
	{
		public static Purchaser Instance = new();
		public void BuyProductID(string productId) => Console.WriteLine("purchase of " + productId + " not paid");
	}
}
