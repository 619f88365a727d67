// Stand-in for the CMS host's browser script CryptoJsMd5: empty, as nothing in the shop's views calls it.
