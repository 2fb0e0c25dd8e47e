#!/bin/sh
# Stand-in for the external payment program the client starts beside its data folder with the payment page's URL
# (RechargeTipProxy.goToRecharge starts it from <dataPath>/.. with the URL). It prints the URL and answers unpaid:
# nothing is bought, no Recharge reaches the game server, no diamonds are added.
echo "billing: $1"
echo "billing: unpaid, nothing bought"
