/*
 * Declares no members, so an instance carries no data.
 */
using System.Collections.Generic;

public class C_BossListDetail
{
}
