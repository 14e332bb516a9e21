/// <summary>
/// The fashion panel's "transition" page (a fashion carried over to another class), a sub-page like
/// FashionExchangePanel; the panel only adds it to its page object.
/// </summary>
class FashionTransPanel : TempPanelBase
{
}
