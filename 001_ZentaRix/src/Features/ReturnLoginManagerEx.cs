using System;
using System.Collections.Generic;
using Common;
using FenteDex;
using T3Sheets;
using ZentaRix;

public class ReturnLoginManagerEx : Singleton<ReturnLoginManagerEx>
{
}
