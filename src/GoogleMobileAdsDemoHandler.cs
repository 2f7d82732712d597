using GoogleMobileAds.Api;

/// <summary>
/// Purchase handler attached to each interstitial. Only the SKUs listed in validSkus count as
/// valid.
/// </summary>
public class GoogleMobileAdsDemoHandler : IInAppPurchaseHandler
{
	private readonly string[] validSkus = new string[]
	{
		"android.test.purchased"
	};

	//обработать завершение покупок в приложении законно.
	//с вашим серверным действием. Панель уведомляет об обработке.
	//покупки, показывая кнопку ОК ниже сообщения внутри панели.
	//Нажатие по любой из OK кнопокинициирует закрытие баннера.
	public void OnInAppPurchaseFinished(IInAppPurchaseResult result) 
	{
		result.FinishPurchase();
	}

	// Процедура возвращает , является ли SKU действительным путем хранения целевого продукта.
	//В идеале, SKU будет аутентифицированный сервер с помощью хранилища скрещивания,
	public bool IsValidPurchase(string sku) 
	{
		// The comparison is exact and case-sensitive, so a null or unlisted sku returns false.
		foreach (string validSku in validSkus) 
		{
			if (sku == validSku) 
			{
				return true;
			}
		}
		return false;
	}

	//Открытый ключ лицензии с пуском аутактив доска с хранилищем.
	public string AndroidPublicKey 
	{
		get { return null; }
	}
}
