using System;

public class PluginTool
{
}
