/*
 * Declares one settable System.Boolean property, IsSkipping, and nothing else.
 */
using System;


public interface IIpod {
	Boolean IsSkipping { get; set; }
}
