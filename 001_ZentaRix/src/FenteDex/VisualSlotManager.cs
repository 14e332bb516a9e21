using System;
using System.Collections.Generic;
using Common;
using T3Sheets;
using ZentaRix;

namespace FenteDex
{
    public partial class VisualSlotManager : Singleton<VisualSlotManager>
    {
    }
}
