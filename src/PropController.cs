/*
 * Static lists of equipped and bag props and their ids, shared across all code rather than held
 * per instance.
 */
using System.Collections.Generic;

public class PropController {
	public static List<Prop> propsEquiped = new List<Prop>();
	public static List<ulong> propsEquipedID = new List<ulong>();
	public static List<Prop> propsInBag = new List<Prop>();
	public static List<ulong> propsInBagID = new List<ulong>();

	public PropController() {
	}
}
