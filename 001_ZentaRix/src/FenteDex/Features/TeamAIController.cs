using System;
using System.Collections.Generic;
using Common;
using T3Sheets;
using ZentaRix;

namespace FenteDex
{
    public partial class TeamAIController : Singleton<TeamAIController>
    {
    }
}
