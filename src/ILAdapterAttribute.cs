/*
 * Declares a data-free marker attribute that may be placed only on classes.
 */
using System;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Enviorment;

	[AttributeUsage(AttributeTargets.Class)]
	public class ILAdapterAttribute : Attribute {
		public ILAdapterAttribute() {
		}
	}
