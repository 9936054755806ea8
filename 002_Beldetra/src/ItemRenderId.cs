/*
 * Marker Id subclass that declares nothing beyond what Id provides.
 */
using Beldetra.Common;

public class ItemRenderId : Id {}
