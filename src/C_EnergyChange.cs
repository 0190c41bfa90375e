/*
 * Carries only an Energy value, held as a double.
 */
using System.Collections.Generic;

public class C_EnergyChange
{
	public double Energy;
}
