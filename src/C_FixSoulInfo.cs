/*
 * Holds a soul ID with its level and point value as ints.
 */
using System.Collections.Generic;

public class C_FixSoulInfo
{
	public int soulID;
	public int soulLevel;
	public int soulPoint;
}
