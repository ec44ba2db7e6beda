/*
 * Rounds seconds up, formats d h:mm:ss: 86399.2 gives 1d 0:00:00.
 */
using System;

public static class CHHelper
{
	public static string GetRemainingTimeStringDays( float seconds ) => TimeSpan.FromSeconds( Math.Ceiling( seconds ) ).ToString( @"d\d\ h\:mm\:ss" );
}
