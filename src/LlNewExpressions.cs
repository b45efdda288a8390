namespace evrilix.ListLabel19
{
	/// <summary>
	/// Set through LlOption.NewExpressions. Disable is 0 and so becomes the default, although its
	/// comment marks it deprecated; Enhanced (2) must be chosen explicitly.
	/// </summary>
	public enum LlNewExpressions //: LlSetOption
	{
		Disable = 0,        // deprecated since v16. LlExpression is disabled. Sum Variables up to v12 or functions like Average Case, Min, Max can be used, restricted calculations (e.g. like Min(Var1, CheckIf(Month==1, Var2, Var3, Var4))) are not supported, but mathematical functions can be calculated!
		Formula = 1,        // deprecated since v16. use Enhanced. Sum Variables up to v12 or functions like Average Case, Min, Max can be used, restricted calculations (e.g. like Min(Var1, CheckIf(Month==1, Var2, Var3, Var4))) are not supported, but mathematical functions can be calculated!
		Enhanced = 2        // Do not use any type selector (i.e. # or $ ...) with formulas/expressions/variables! Is automatically attached when saving to a LL16++ designer. Sum Variables are ordinary variables and Min/Max(...) and MinCase/MaxCase(...) can be used within its definition, also with each other! Sum Variables are the _only_ variables that can have a field as their variable definition (Var Price in table [Work] is defined as Fields("OperatingCost")). In case the variable has an expression it must start with an opening parenthesis - this is an important note for all new-style projects.
	};
} // namespace
