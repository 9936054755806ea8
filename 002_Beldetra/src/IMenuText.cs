/*
 * Pairs a settable String Id with a settable DialogDisplay Text.
 */
using System;

using Calratec.Dialog;

public interface IMenuText
{
	String Id { get; set; }
	DialogDisplay Text { get; set; }
}
